// Working replacement for Easy Save 2 (ES2): a file per key under Application.persistentDataPath.
// Values are written in order with their type, and read back in order; a read past the end of the file
// or of another type throws, as a damaged save would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class ES2
{
	public static string PathOf(string key) { return Path.Combine(Application.persistentDataPath, key); }
	public static bool Exists(string key) { return File.Exists(PathOf(key)); }
	public static void Delete(string key) { if (Exists(key)) File.Delete(PathOf(key)); }
}

public class ES2Writer : IDisposable
{
	readonly string m_Key;
	readonly MemoryStream m_Buffer = new MemoryStream();
	readonly BinaryWriter m_Out;

	ES2Writer(string key) { m_Key = key; m_Out = new BinaryWriter(m_Buffer); }
	public static ES2Writer Create(string key) { return new ES2Writer(key); }

	public void Write<T>(T value) { WriteValue(typeof(T), value); }

	void WriteValue(Type type, object value)
	{
		m_Out.Write(type.FullName);
		if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
		{
			Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
			var list = (IList)value;
			m_Out.Write(list == null ? -1 : list.Count);
			if (list != null) foreach (object e in list) WriteValue(element, e);
			return;
		}
		Type t = type.IsEnum ? Enum.GetUnderlyingType(type) : type;
		switch (Type.GetTypeCode(t))
		{
			case TypeCode.Boolean: m_Out.Write((bool)value); break;
			case TypeCode.Byte: m_Out.Write(Convert.ToByte(value)); break;
			case TypeCode.SByte: m_Out.Write(Convert.ToSByte(value)); break;
			case TypeCode.Int16: m_Out.Write(Convert.ToInt16(value)); break;
			case TypeCode.UInt16: m_Out.Write(Convert.ToUInt16(value)); break;
			case TypeCode.Int32: m_Out.Write(Convert.ToInt32(value)); break;
			case TypeCode.UInt32: m_Out.Write(Convert.ToUInt32(value)); break;
			case TypeCode.Int64: m_Out.Write(Convert.ToInt64(value)); break;
			case TypeCode.UInt64: m_Out.Write(Convert.ToUInt64(value)); break;
			case TypeCode.Single: m_Out.Write((float)value); break;
			case TypeCode.Double: m_Out.Write((double)value); break;
			case TypeCode.String: m_Out.Write(value != null); if (value != null) m_Out.Write((string)value); break;
			// Other types, such as Vector3, Color or Dictionary, throw here; Easy Save 2 itself
			// saves them.
			default: throw new NotSupportedException("ES2 cannot write " + type);
		}
	}

	public void Save() { Save(true); }
	public void Save(bool checkForOverwrite)
	{
		m_Out.Flush();
		File.WriteAllBytes(ES2.PathOf(m_Key), m_Buffer.ToArray());
	}
	public void Dispose() { m_Out.Dispose(); }
}

public class ES2Reader : IDisposable
{
	readonly BinaryReader m_In;

	ES2Reader(string key) { m_In = new BinaryReader(new MemoryStream(File.ReadAllBytes(ES2.PathOf(key)))); }
	public static ES2Reader Create(string key) { return new ES2Reader(key); }

	public T Read<T>() { return (T)ReadValue(typeof(T)); }

	object ReadValue(Type type)
	{
		string written = m_In.ReadString();
		if (written != type.FullName) throw new IOException("ES2: expected " + type.FullName + ", found " + written);
		if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
		{
			Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
			int count = m_In.ReadInt32();
			if (count < 0) return null;
			IList list = type.IsArray ? (IList)Array.CreateInstance(element, count) : (IList)Activator.CreateInstance(type);
			for (int i = 0; i < count; i++)
			{
				object e = ReadValue(element);
				if (type.IsArray) list[i] = e; else list.Add(e);
			}
			return list;
		}
		Type t = type.IsEnum ? Enum.GetUnderlyingType(type) : type;
		object v;
		switch (Type.GetTypeCode(t))
		{
			case TypeCode.Boolean: v = m_In.ReadBoolean(); break;
			case TypeCode.Byte: v = m_In.ReadByte(); break;
			case TypeCode.SByte: v = m_In.ReadSByte(); break;
			case TypeCode.Int16: v = m_In.ReadInt16(); break;
			case TypeCode.UInt16: v = m_In.ReadUInt16(); break;
			case TypeCode.Int32: v = m_In.ReadInt32(); break;
			case TypeCode.UInt32: v = m_In.ReadUInt32(); break;
			case TypeCode.Int64: v = m_In.ReadInt64(); break;
			case TypeCode.UInt64: v = m_In.ReadUInt64(); break;
			case TypeCode.Single: v = m_In.ReadSingle(); break;
			case TypeCode.Double: v = m_In.ReadDouble(); break;
			case TypeCode.String: v = m_In.ReadBoolean() ? m_In.ReadString() : null; break;
			default: throw new NotSupportedException("ES2 cannot read " + type);
		}
		return type.IsEnum ? Enum.ToObject(type, v) : v;
	}

	public void Dispose() { m_In.Dispose(); }
}

// Placeholders stand in for the scene objects and prefabs that are not here (no scenes are written).
// A placeholder is a blank GameObject named after the field it fills. It answers GetComponent<T>() by adding
// a T when it has none, and transform.Find(name) by adding a blank placeholder child of that name.
// Real objects (made by the host or by `new GameObject`) behave as Unity does. This is the one place of that trick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Placeholder
	{
		// How the host names its scene objects: a component that a placeholder grows gets its fields filled through it too.
		public static Func<string, Type, Object> SceneLookup;

		public static GameObject Create(string name, Transform parent)
		{
			var go = new GameObject(name, false) { m_IsPlaceholder = true };
			if (parent != null) go.transform.SetParentInternal(parent);
			if (parent == null || parent.gameObject.m_InScene) go.EnterScene();
			return go;
		}

		// A blank asset (Resources.Load of a prefab, atlas, clip…): not in the scene until instantiated.
		public static Object Asset(string name, Type type)
		{
			if (type == typeof(GameObject)) return new GameObject(name, false) { m_IsPlaceholder = true };
			if (typeof(Component).IsAssignableFrom(type))
				return new GameObject(name, false) { m_IsPlaceholder = true }.GetComponent(type);
			if (type.IsAbstract || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return null;
			var o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}

		// Fills each unassigned inspector field (public or [SerializeField]) of the behaviour: a field whose
		// name `lookup` knows points at that scene object; any other gets a placeholder under the owner, or `under` if given (a tab's content)
		// (nested under the placeholder of the longest other field name it extends, e.g. m_Btn_Label under m_Btn,
		// m_Title_Btn under m_Panel_Title, m_Y_MessageBox_Label_OK_Desc under m_Y_MessageBox_OK, and a button's own labels
		// and icons under it: m_BuyValue_Label and m_BuyType_Icon under m_Buy_Btn).
		public static void FillFields(MonoBehaviour owner, Func<string, Type, Object> lookup, Transform under = null)
		{
			var fields = new List<FieldInfo>();
			for (Type t = owner.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) && !f.IsInitOnly && IsFillable(f.FieldType))
						fields.Add(f);
			fields.Sort((a, b) => a.Name.Length.CompareTo(b.Name.Length));
			var made = new Dictionary<string, GameObject>();
			foreach (FieldInfo f in fields)
			{
				object current = f.GetValue(owner);
				if (current is Object o && o) { if (o is GameObject g) made[f.Name] = g; continue; }
				if (!typeof(Object).IsAssignableFrom(f.FieldType))
				{
					// Unity's serializer gives unset arrays, lists and strings an empty value.
					if (current == null)
						f.SetValue(owner, f.FieldType == typeof(string) ? "" : f.FieldType.IsArray
							? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Activator.CreateInstance(f.FieldType));
					continue;
				}
				Object value = lookup?.Invoke(f.Name, f.FieldType);
				if (value == null)
				{
					Transform parent = under ?? owner.transform;
					string best = null;
					foreach (string n in made.Keys)
						if (Extends(f.Name, n) && (best == null || n.Length > best.Length)) best = n;
					if (best != null) parent = made[best].transform;
					value = Make(f.Name, f.FieldType, parent);
				}
				if (value == null) continue;
				f.SetValue(owner, value);
				if (value is GameObject vg) made[f.Name] = vg;
			}
		}

		static bool Extends(string field, string name)
		{
			return field.StartsWith(name + "_")
				|| (name.StartsWith("m_Panel_") && field.StartsWith("m_" + name.Substring(8) + "_"))
				|| System.Text.RegularExpressions.Regex.Replace(field, "_(Label|Icon|Btn)_", "_").StartsWith(name + "_")
				|| (name.EndsWith("_Btn") && System.Text.RegularExpressions.Regex.IsMatch(field, "^" + name.Substring(0, name.Length - 4) + "([A-Z_]\\w*)?_(Label|Icon|Sprite)$"));
		}

		static bool IsFillable(Type t)
		{
			return typeof(Object).IsAssignableFrom(t) || t == typeof(string) || t.IsArray
				|| (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>));
		}

		static Object Make(string name, Type type, Transform parent)
		{
			if (type == typeof(GameObject)) return Create(name, parent);
			if (type == typeof(Transform)) return Create(name, parent).transform;
			if (typeof(Component).IsAssignableFrom(type))
				return type.IsAbstract ? null : Create(name, parent).GetComponent(type);
			return Asset(name, type);
		}

		public static Type FindType(string name)
		{
			foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = asm.GetType(name) ?? asm.GetType("GameLogic." + name) ?? asm.GetType("UnityEngine." + name);
				if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
			}
			return null;
		}
	}
}

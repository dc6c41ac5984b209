using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using GameLogic;
using Xunit;

public class StringsTests
{
	static Dictionary<string, string> CommonStrings()
	{
		var values = new Dictionary<string, string>();
		foreach (MemberInfo m in typeof(UI_Common_String).GetMembers(BindingFlags.Public | BindingFlags.Static))
			if (m is FieldInfo f && f.FieldType == typeof(string)) values[m.Name] = (string)f.GetValue(null);
			else if (m is PropertyInfo p && p.PropertyType == typeof(string)) values[m.Name] = (string)p.GetValue(null);
		values.Remove("UI_STRING_RESERVED");	// read by no file
		return values;
	}

	// Every shared UI string is filled from the table; a change of language fills them again.
	[Fact]
	public void CommonStringsComeFromTheTableInTheChosenLanguage()
	{
		Game.StartGame();
		UI_Common_String.Changed_Localize();
		Dictionary<string, string> english = CommonStrings();
		Assert.True(english.Count > 300);
		Assert.All(english, kv => Assert.False(string.IsNullOrEmpty(kv.Value), kv.Key));
		Assert.All(english, kv => Assert.False(Regex.IsMatch(kv.Value, @"^[A-Za-z0-9]+_[A-Za-z0-9_]+$"), kv.Key + " = " + kv.Value));
		Assert.Equal("Notification", UI_Common_String.YWIN_STRING_OK_TITLE);

		Localization.instance.language = "Lang_Korean";
		UI_Common_String.Changed_Localize();
		Assert.Equal("알림", UI_Common_String.YWIN_STRING_OK_TITLE);

		Localization.instance.language = "Lang_English";
		UI_Common_String.Changed_Localize();
		Assert.Equal(english, CommonStrings());
	}

	// A game switched to Korean from the setup tab reads Korean everywhere: the panels, news and tasks, a region's window,
	// the product catalogue and the additives (markup, "CEO" and "Lv." aside).
	[Fact]
	public void AGameSwitchedToKoreanShowsNoEnglish()
	{
		Game.ContinuePastTutorial();
		string screen = Game.Run("send Panel_Company Clicked_Panel_SetupIcon", "wait 1", "send Window_Company OnChangeLocalization_Korean", "key Escape", "screen", "wait 30", "screen",
			"send UI_Event_Handler SelectWorldMapRegion 105", "send GAMELOGIC OnSelected_Region_WorldMap 105", "screen Panel_MainControl",
			"send Panel_MainControl Clicked_Local_Region", "wait 1", "screen Window_Local_Status", "key Escape",
			"send Panel_MainControl Clicked_Global_Region", "wait 1", "send Window_Global_Status/Tab_ProductAll OnClick", "screen Window_Global_Status", "key Escape",
			"send Panel_MainControl Clicked_Global_Lab", "wait 1", "send Window_Global_Lab/Tab_Additives OnClick", "screen Window_Global_Lab");
		string[] texts = screen.Split('\n').Where(l => l.Contains(": ") && !l.StartsWith("visible") && !l.StartsWith("camera")).Select(l => l.Substring(l.IndexOf(": ") + 2)).ToArray();
		Assert.Contains(texts, t => t.Contains("인도"));
		Assert.All(texts, t => Assert.DoesNotMatch("[A-Za-z]{2,}", Regex.Replace(t, @"\[[0-9a-fA-F]{6}\]|\[-\]|\\n|CEO|Lv\.", "")));
	}

	[Fact]
	public void NewsTextCarriesTheCompanyName()
	{
		var ls = Game.StartGame().GetComponent<GameLogicData_LoadSave>();
		Custom_UILocalize localize = UI_Common_String.UI_STRING_OBJECT_LOCALIZE;
		localize.key = "News_0001";
		string text = "";
		// No name given yet: the default name.
		localize.GetLocalizeString(ref text);
		Assert.StartsWith("My Company is founded!", text);
		ls.m_S_CompnayName = "Nicot Tobacco";
		localize.GetLocalizeString(ref text);
		Assert.StartsWith("Nicot Tobacco is founded!", text);
	}

	// The clock runs each region's day at one hour: every region appears at exactly one of the 24 hours.
	[Fact]
	public void EveryRegionIsScheduledAtExactlyOneHour()
	{
		var seen = new List<int>();
		for (int hour = 0; hour < 24; hour++)
		{
			int count = RegionDataSingleton.GetRegionID_From_GameTimeCnt(ref RegionDataSingleton.m_RegionGameTimeCnt, hour);
			seen.AddRange(RegionDataSingleton.m_RegionGameTimeCnt.Take(count));
		}
		Assert.Equal(256, seen.Count);
		Assert.Equal(Enumerable.Range(0, 256), seen.OrderBy(id => id));
	}
}

/*
 * Drives the world map through Game.Run command strings once the tutorial has been skipped, and
 * reads the results back from the main camera, the WorldViewControl on GameWorld and the shared
 * Game.Data. Drags, pinches, taps and key presses go in as text commands, and "wait" steps let the
 * scene's own updates finish before the checks run. Scene objects are found by name with
 * Commands.Find, and private fields are read by name with Game.Field, so renaming either breaks
 * only at run time. Each test starts from Game.ContinuePastTutorial, which returns the logic
 * object whose components some tests use.
 */
using System.IO;
using System.Linq;
using GameLogic;
using UnityEngine;
using Xunit;

public class MapTests
{
	/// <summary>
	/// Looked up again on each access instead of being cached, so every test reads the camera of
	/// the scene that its own ContinuePastTutorial built.
	/// </summary>
	static Camera MainCamera { get { return Commands.Find("MainCamera").GetComponent<Camera>(); } }
	static WorldViewControl View { get { return Commands.Find("GameWorld").GetComponent<WorldViewControl>(); } }

	[Fact]
	public void DragScrollsTheMapAndTheSpotsFollow()
	{
		Game.ContinuePastTutorial();
		// Takes the first non-null entry of the private region list, so gaps in the list are
		// skipped; First throws if every entry is null.
		GameObject spot = Game.Field<System.Collections.Generic.List<GameObject>>(Commands.Find("Spot").GetComponent<SpotManager>(), "m_pList_Regions").First(s => s != null);
		Vector3 spotAt = spot.transform.position;
		float y = MainCamera.transform.position.y;

		// The drag runs from (700, 300) to (500, 340), leftwards and slightly down, and the later
		// checks expect this to give a positive horizontal texture offset and a lower camera.
		Game.Run("drag 700 300 500 340", "wait 1");
		Assert.True(View.m_uvOffset.x > 0);
		// Scrolling moves the land layer's texture by the same offset that the view keeps.
		Assert.Equal(View.m_uvOffset, Commands.Find("WorldLayer2_Land").GetComponent<MeshRenderer>().material.mainTextureOffset);
		Assert.True(MainCamera.transform.position.y < y);
		Assert.NotEqual(spotAt, spot.transform.position);
		// A drag selects no region: -1 is the "no focus" value.
		Assert.Equal(-1, Game.Data.m_S_CurrentFocus_Region);
	}

	[Fact]
	public void TheCameraStartsAtTheMapsTopCentreAndStopsAtItsEdges()
	{
		Game.ContinuePastTutorial();
		// The top edge is 1473 + 1150 / 2 = 2048, the same edge the camera is pushed back to
		// below.
		Assert.Contains("camera: centre 1024, 1473; view 2044 x 1150", Game.Run("screen"));
		// Each drag moves 600 pixels down the screen, and two of them go past the clamp, so the
		// camera rests on the bottom edge at 808.
		Game.Run("drag 400 100 400 700", "drag 400 100 400 700", "wait 1");
		Assert.Equal(808, MainCamera.transform.position.y - MainCamera.orthographicSize, 2);
		Game.Run("drag 400 700 400 100", "drag 400 700 400 100", "wait 1");
		Assert.Equal(2048, MainCamera.transform.position.y + MainCamera.orthographicSize, 2);
	}

	[Fact]
	public void PinchZoomsWithinItsLimits()
	{
		Game.ContinuePastTutorial();
		float size = MainCamera.orthographicSize;
		Game.Run("pinch 100 300");
		// Spreading the fingers from 100 to 300 pixels apart is expected to shrink the
		// orthographic size by exactly the 200-pixel difference.
		Assert.Equal(size - 200, MainCamera.orthographicSize, 1);
		// A spread this wide goes past the limit and is clamped to MAXIMUM_ZOOM_OUT.
		Game.Run("pinch 100 900");
		Assert.Equal(StaticDataSingleton.MAXIMUM_ZOOM_OUT, MainCamera.orthographicSize);
		Game.Run("pinch 900 100", "pinch 900 100");
		Assert.Equal(StaticDataSingleton.MAXIMUM_ZOOM_IN, MainCamera.orthographicSize);
		// At full zoom the camera's centre is expected 620 below the 2048 top edge, so zooming
		// keeps the view inside the map.
		Assert.Equal(2048 - 620, MainCamera.transform.position.y, 2);
	}

	[Fact]
	public void ATapSelectsTheRegionTheMaskNamesThereAndCollectsItsBonusPoint()
	{
		GameObject logic = Game.ContinuePastTutorial();
		// A tap that lands on a UI area is taken by the panel, and no region is selected.
		Game.Run("tap 640 360 Panel_Status OnPress_UIArea", "wait 0.5");
		Assert.Equal(-1, Game.Data.m_S_CurrentFocus_Region);

		// A bare tap at the screen centre, with the mask unpainted, selects region 0.
		Game.Run("tap 640 360", "wait 0.5");
		Assert.Equal(0, Game.Data.m_S_CurrentFocus_Region);
		Vector3 touched = MainCamera.ScreenToWorldPoint(new Vector3(640, 360, 0));
		// The first check-area point is the touched world point shifted by +4 on both axes, e.g. a
		// touch at (100, 200) gives (104, 204).
		Assert.Equal(new Vector2(touched.x + 4, touched.y + 4), View.Get_CheckArea_WorldPositions()[0]);
		Assert.All(View.Get_CheckArea_IDs(), id => Assert.Equal(0, id));
		Assert.False(Commands.Find("WorldLayer1_Hud").GetComponent<MeshRenderer>().enabled);

		// Painted, the mask names the region at its spot: a tap there selects it and collects the money point on it.
		logic.GetComponent<GameOnOffManager>().Spawn_WorldPoint(10800);
		// The first of the 256 regions whose icon is a money point; First throws if none has one.
		int pick = Enumerable.Range(0, 256).First(r => Game.Data.m_lstRegions[r].nIconType == (short)eGameLocalEventType.Money);
		// The expected balance is taken before the tap: the current money plus the icon's value.
		long money = Game.Data.Get_Money_UIValue() + Game.Data.m_lstRegions[pick].nIconVal;
		Game.Run(Game.PaintMap(pick), "wait 0.5");
		Assert.Equal(pick, Game.Data.m_S_CurrentFocus_Region);
		Assert.Equal(money, Game.Data.Get_Money_UIValue());
		// Once collected, the region's icon type goes back to 0.
		Assert.Equal(0, Game.Data.m_lstRegions[pick].nIconType);
	}

	[Fact]
	public void TheExitBoxHidesTheTestToolsYetTheyRunWhenSent()
	{
		GameObject logic = Game.ContinuePastTutorial();
		// The region and the purchase value give the status log and the cash reset something to
		// show and to clear.
		Game.Data.Add_Market(105);
		Game.Data.m_S_BuyDiamond2_Value = 2;
		logic.GetComponent<GameLogicData>().GameSaveFile();
		// Both save calls run so that the files exist before the delete button is sent, and both
		// the main and the backup file are checked afterwards.
		logic.GetComponent<GameLogicData>().GameSaveFile(true);
		var z = Commands.Find("Z_Window_Root").GetComponent<Z_Window_Logic>();
		// Escape opens the Z message box, whose test buttons are checked next.
		Game.Run("key Escape");
		Assert.True(logic.GetComponent<GameOnOffManager>().IsVisible_Z_MessageBox());
		Assert.False(Game.Field<GameObject>(z, "m_TEST_DeleteAllCashInfo_Btn").activeSelf);
		Assert.False(Game.Field<GameObject>(z, "m_TEST_DeleteSaveFile_Btn").activeSelf);
		Assert.False(Game.Field<GameObject>(z, "m_TEST_StatusLog_Btn").activeSelf);

		// "send" calls the handler directly, so the button runs even though it is hidden.
		Game.Run("send Z_Window_Root OnClick_StatusLog");
		// The log is built in the private StringBuilder sbTemp and starts with region 105, the
		// market added above.
		Assert.StartsWith("RegionID: 105, Rank Limit: ", Game.Field<System.Text.StringBuilder>(logic.GetComponent<GameOnOffManager>(), "sbTemp").ToString());

		Game.Run("send Z_Window_Root OnClick_DeleteAllCashInfo");
		// All three balances are compared at once as a tuple.
		Assert.Equal((0L, 0L, 0L), (Game.Data.Get_Money_UIValue(), Game.Data.Get_ResearchPower_UIValue(), Game.Data.Get_Diamond_UIValue()));
		Assert.Equal(0, Game.Data.m_S_BuyDiamond2_Value);

		Game.Run("send Z_Window_Root OnClick_DeleteSaveFile");
		Assert.False(File.Exists(Path.Combine(Game.DataDir, "TC_SaveFile_Main.dat")));
		Assert.False(File.Exists(Path.Combine(Game.DataDir, "TC_SaveFile_Bak.dat")));
		// After the deletion the application has been asked to quit.
		Assert.True(Application.quitRequested);
	}
}

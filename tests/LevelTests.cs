/*
 * Checks level progress kept under the PlayerPrefs keys SavedGamePlay n. Unlock buttons write
 * these keys, the level menus read them to open slots, and the reset scripts clear them. Each menu
 * gets one frame before OpenLevels reads it or a click is sent.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine's state is static: each test starts it again from nothing.
public class LevelTests
{
	public LevelTests() => Engine.Reset();

	static void Beaten(int levels)
	{
		// Writes n under SavedGamePlay n, the same form Level3_Unlocker writes for level 2.
		for (int n = 1; n <= levels; n++) PlayerPrefs.SetInt("SavedGamePlay " + n, n);
	}

	[Fact]
	public void UnlockButtonSavesTheLevelBeatenAndLoadsTheNext()
	{
		Scenes.MainCamera();
		GameObject button = Scenes.Solid("Level3", 0, 0);
		button.AddComponent<Level3_Unlocker>();
		Play.Click(button);
		Assert.Equal(2, PlayerPrefs.GetInt("SavedGamePlay 2"));
		Assert.Equal("GamePlay 3", Application.loadedLevelName);
	}

	[Fact]
	public void FirstUnlockButtonOpensLevelTwoInTheMenu()
	{
		Scenes.MainCamera();
		GameObject button = Scenes.Solid("Level1", 0, 0);
		button.AddComponent<Level1_Unlocker>();
		// The load clears the scene but not PlayerPrefs, so the menu built next still sees level 1
		// as beaten.
		Assert.Equal("GamePlay 2", Play.Click(button));
		MenuLevelLock menu = Scenes.LevelMenu<MenuLevelLock>(13);
		Engine.RunFrame(0.02f);
		Assert.Equal(new[] { 1, 2 }, Scenes.OpenLevels(menu, 13));
	}

	[Fact]
	public void MenuOpensTheLevelAfterEachBeatenOneAndLoadsAClickedOpenLevel()
	{
		Beaten(3);
		MenuLevelLock menu = Scenes.LevelMenu<MenuLevelLock>(13);
		Engine.RunFrame(0.02f);
		Assert.Equal(new[] { 1, 2, 3, 4 }, Scenes.OpenLevels(menu, 13));
		Assert.False(menu.level4Locked.activeSelf);
		Assert.Equal("GamePlay 4", Play.Click(menu.level4Collider));
	}

	[Fact]
	public void LockedLevelShowsItsIconAndAClickLoadsNothing()
	{
		MenuLevelLock menu = Scenes.LevelMenu<MenuLevelLock>(13);
		Engine.RunFrame(0.02f);
		Assert.Equal(new[] { 1 }, Scenes.OpenLevels(menu, 13));
		Assert.False(menu.level1Locked.activeSelf);
		Assert.True(menu.level2Locked.activeSelf);
		// Slot 2's collider is inactive, so the raycast misses it and nothing loads.
		Assert.Null(Play.Click(menu.level2Collider));
		Assert.Equal("", Application.loadedLevelName);
	}

	[Fact]
	public void TwelveSlotMenuOpensLevelSixOnceFiveAreBeaten()
	{
		Beaten(5);
		MenuLevelLock1 menu = Scenes.LevelMenu<MenuLevelLock1>(12);
		Engine.RunFrame(0.02f);
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, Scenes.OpenLevels(menu, 12));
		Assert.False(menu.level6Locked.activeSelf);
		Assert.Equal("GamePlay 6", Play.Click(menu.level6Collider));
	}

	[Theory]
	[InlineData(typeof(DeleteAllPrefs))]
	[InlineData(typeof(DeleteAllPrefs1))]
	public void ResetWipesProgressAndBestScore(System.Type reset)
	{
		Beaten(4);
		PlayerPrefs.SetInt("bestScore", 300);
		// The type is known only at run time, so AddComponent is called through reflection.
		typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(reset).Invoke(new GameObject("reset"), null);
		Engine.RunFrame(0.02f);
		Assert.Equal(0, PlayerPrefs.GetInt("bestScore"));
		MenuLevelLock menu = Scenes.LevelMenu<MenuLevelLock>(13);
		Engine.RunFrame(0.02f);
		Assert.Equal(new[] { 1 }, Scenes.OpenLevels(menu, 13));
	}
}

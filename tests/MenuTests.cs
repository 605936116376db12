/*
 * Drives the main menu with touches and clickableButton with clicks. Results are read from
 * Application's quit flag and opened URLs, from the level RunFrame returns, and from GUI.drawn.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	public MenuTests() => Engine.Reset();

	static mainMenuScript MainMenu()
	{
		mainMenuScript menu = new GameObject("menu").AddComponent<mainMenuScript>();
		menu.cam = Scenes.MainCamera();
		menu.helpTexture = new Texture2D();
		menu.displayLoading = false;
		return menu;
	}

	static string Touch(string button, TouchPhase phase)
	{
		GameObject target = Scenes.Solid(button, 0, 0);
		Input.AddTouch(Camera.main.WorldToScreenPoint(target.transform.position), phase);
		string loaded = Engine.RunFrame(0.02f);
		// Deactivated after its frame so that later raycasts skip it.
		target.SetActive(false);
		return loaded;
	}

	[Fact]
	public void TouchEndedOnAButtonQuitsOpensOrShowsTheLoadingScreen()
	{
		mainMenuScript menu = MainMenu();
		Assert.Null(Touch("Exit", TouchPhase.Ended));
		Assert.True(Application.quitAsked);
		// An extra ended touch at (5, 5) shares the twitter frame, and still only one URL is
		// expected.
		Input.AddTouch(new Vector2(5, 5), TouchPhase.Ended);
		Touch("twitter", TouchPhase.Ended);
		Assert.Equal(new[] { "https://twitter.com/examplegame" }, Application.openedURLs);
		Assert.Equal("MainMenuMobile", Touch("MainMenuMobile", TouchPhase.Ended));
		Assert.True(menu.displayLoading);
		// GUI.drawn holds only the last frame's draws: the help texture filling the 800 x 480
		// screen that Reset sets.
		Assert.Equal((new Rect(0, 0, 800, 480), menu.helpTexture), Assert.Single(GUI.drawn));
	}

	[Fact]
	public void UnendedTouchAndNoLoadingDoNothing()
	{
		MainMenu();
		Assert.Null(Touch("Exit", TouchPhase.Began));
		Assert.False(Application.quitAsked);
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void MenuButtonsLoadTheirLevelOrQuit()
	{
		foreach ((string name, string level) in new[] { ("playGame", "GamePlay"), ("Main", "MainMenuMobile"), ("Next", "chosen"), ("Levels", "chosen"), ("Play", "chosen"), ("Exit", null) })
		{
			// A load empties the scene, so each button gets a fresh engine and camera.
			Engine.Reset();
			Scenes.MainCamera();
			GameObject button = Scenes.Solid(name, 0, 0);
			button.AddComponent<clickableButton>().targetLevelName = "chosen";
			Assert.Equal(level, Play.Click(button));
		}
		// Exit is the last pair and only Reset clears quitAsked, so its quit still shows here.
		Assert.True(Application.quitAsked);
	}
}

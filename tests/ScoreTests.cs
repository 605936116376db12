/*
 * Tests check a score counter that counts up each frame, shows its text and should end the level
 * at its target, and a score screen that reads the saved score and keeps the best one in
 * PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class ScoreTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so the engine is reset before every test.
	/// </summary>
	public ScoreTests() => Engine.Reset();

	static score Counter()
	{
		GameObject text = new GameObject("score");
		text.AddComponent<GUIText>();
		// GUIText is added before score, so counter.guiText has a text to check.
		score counter = text.AddComponent<score>();
		counter.targetScore = 5;
		counter.targetLevelName = "GamePlay 3";
		return counter;
	}

	[Fact]
	public void ScoreCountsUpShowsItselfAndEndsTheLevelAtItsTarget()
	{
		score counter = Counter();
		Engine.RunFrame(0.1f);
		Engine.RunFrame(0.1f);
		Assert.True(score.points > 1);
		// The text trails the points: after two frames points exceed 1, yet the text still shows
		// 1.
		Assert.Equal("SCORE : 1   ", counter.guiText.text);
		// After four more frames, the test expects the returned name to be the target level.
		Assert.Equal("GamePlay 3", Play.Frames(4, 0.1f));
		Assert.True(score.points > 5);
	}

	[Fact]
	public void ScoreStandsStillWhenTheGameIsSlowed()
	{
		score counter = Counter();
		// At a time scale of 0.9, the test expects no points and no text.
		Time.timeScale = 0.9f;
		Play.Frames(3, 0.1f);
		Assert.Equal(0, score.points);
		Assert.Equal("", counter.guiText.text);
	}

	[Fact]
	public void ScoreScreenShowsTheScoreAndKeepsTheBest()
	{
		// The saved score of 50 beats the stored best of 30, so the best should rise to 50.
		PlayerPrefs.SetInt("score", 50);
		PlayerPrefs.SetInt("bestScore", 30);
		displayScore display = Scenes.Scores();
		Engine.RunFrame(0.02f);
		Assert.Equal("Score :50", display.presentScore.text);
		Assert.Equal("Best Score :50", display.bestScore.text);
		// A lower score of 20 must leave the best at 50.
		PlayerPrefs.SetInt("score", 20);
		display = Scenes.Scores();
		Engine.RunFrame(0.02f);
		Assert.Equal("Score :20", display.presentScore.text);
		Assert.Equal("Best Score :50", display.bestScore.text);
	}
}

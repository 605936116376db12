/*
 * Builds the level 2 scene for each test and runs one 0.2 s frame so the player's scripts start
 * before any input arrives. Keys from Press last one frame, and the jump is read as the total
 * upward force the rigidbody has been given.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
	readonly playerScript player;

	public PlayerTests()
	{
		Engine.Reset();
		player = Scenes.GamePlay();
		Engine.RunFrame(0.2f);
	}

	static string Press(KeyCode key)
	{
		Input.PressKey(key);
		return Engine.RunFrame(0.2f);
	}

	float jumpForce => player.rigidbody.addedForce.y;

	[Fact]
	public void PlayerRunsJumpsShootsAndGoesBackToTheMenu()
	{
		Assert.Contains(player.renderer.material.mainTexture, player.playerRunTex);
		Press(KeyCode.Space);
		Assert.Equal(22, jumpForce);
		Press(KeyCode.E);
		Assert.Equal(1, Play.Count("greenBall(Clone)"));
		Assert.True(player.audio.isPlaying);
		Assert.Equal("MainMenuMobile", Press(KeyCode.Escape));
	}

	[Fact]
	public void JumpAndShootTouchesLightTheirButtons()
	{
		// Touches 64 pixels in from the bottom left and bottom right of the 800 x 480 screen press
		// jump and shoot together.
		Input.AddTouch(new Vector2(64, 64), TouchPhase.Began);
		Input.AddTouch(new Vector2(736, 64), TouchPhase.Began);
		Engine.RunFrame(0.2f);
		Assert.Equal(22, jumpForce);
		Assert.Same(player.jumpGlow, player.jumpGui.texture);
		Assert.Same(player.shootGlow, player.shootGui.texture);
		Assert.Equal(1, Play.Count("greenBall(Clone)"));
	}

	[Fact]
	public void ThirdJumpWaitsForTheGround()
	{
		Press(KeyCode.Space);
		Press(KeyCode.Space);
		Press(KeyCode.Space);
		// Only two of the three jumps count, so 2 × 22 = 44. Touching the ground lets the fourth
		// jump add another 22.
		Assert.Equal(44, jumpForce);
		player.gameObject.SendMessage("OnCollisionEnter", Play.Bump("ground"));
		Press(KeyCode.Space);
		Assert.Equal(66, jumpForce);
	}

	[Fact]
	public void SecondShotWithinTheRateFiresNothing()
	{
		Press(KeyCode.E);
		Input.PressKey(KeyCode.E);
		Engine.RunFrame(0.05f);
		Assert.Equal(1, Play.Count("greenBall(Clone)"));
	}

	[Fact]
	public void EnemyCostsALifeUnlessShieldedForTwentySeconds()
	{
		player.gameObject.SendMessage("OnTriggerEnter", Play.Tagged("enemy"));
		Assert.Equal(2, playerScript.health);
		player.gameObject.SendMessage("OnCollisionEnter", Play.Bump("shield"));
		Engine.RunFrame(0.4f);
		Press(KeyCode.E);
		// While shielded, one shot makes four shieldBall copies and an enemy costs no life.
		Assert.Equal(4, Play.Count("shieldBall(Clone)"));
		player.gameObject.SendMessage("OnTriggerEnter", Play.Tagged("enemy"));
		Assert.Equal(2, playerScript.health);
		// 95 frames of 0.2 s, 19 s in all, keep the shield on. Five more frames, 20 s in all, turn
		// it off.
		Play.Frames(95, 0.2f);
		Assert.True(player.isShield);
		Play.Frames(5, 0.2f);
		Assert.False(player.isShield);
	}

	[Fact]
	public void LivesStopAtSixAndEachDrawsAHeart()
	{
		for (int i = 0; i < 4; i++) player.gameObject.SendMessage("OnTriggerEnter", Play.Tagged("life"));
		Assert.Equal(6, playerScript.health);
		Engine.RunFrame(0.2f);
		// After four pickups the lives stop at 6, and the next OnGUI pass draws healthTex once per
		// life.
		Assert.Equal(6, GUI.drawn.Count);
		Assert.All(GUI.drawn, draw => Assert.Same(player.healthTex, draw.image));
	}

	[Fact]
	public void DeathSavesTheScoreAndShowsTheScoresAfterTwoPointEightSeconds()
	{
		Engine.RunFrame(0.2f);
		int scored = Mathf.RoundToInt(score.points);
		player.gameObject.SendMessage("OnTriggerEnter", Play.Tagged("deathHole"));
		Engine.RunFrame(0.2f);
		Assert.True(scored > 0);
		Assert.Equal(scored, PlayerPrefs.GetInt("score"));
		// The frame after the death plus 13 more, 2.8 s in all, load nothing. The next frame loads
		// scores.
		Assert.Null(Play.Frames(13, 0.2f));
		Assert.Equal("scores", Engine.RunFrame(0.2f));
	}
}

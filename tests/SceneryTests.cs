/*
 * Checks the background scripts: texture scrolling, scenery that drifts left and leaves, frame
 * animation, the prefab, enemy, cloud and ground generators, and HUD and score text fitted to the
 * screen size. Random.seed makes the random draws repeat from run to run. The counts see only
 * clones, because Engine.Prefab keeps templates out of the scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests
{
	public SceneryTests() => Engine.Reset();

	[Fact]
	public void TextureScrollsWithTime()
	{
		GameObject sky = new GameObject("sky");
		sky.AddComponent<MeshRenderer>();
		ScrollUV scroll = sky.AddComponent<ScrollUV>();
		scroll.scrollSpeed_Y = 0.25f;
		// Two 0.5 s frames make one second, so a Y speed of 0.25 gives a Y offset of 0.25.
		Engine.RunFrame(0.5f);
		Engine.RunFrame(0.5f);
		Assert.Equal(0.5f, sky.GetComponent<Renderer>().material.mainTextureOffset.x);
		Assert.Equal(0.25f, sky.GetComponent<Renderer>().material.mainTextureOffset.y);
	}

	[Fact]
	public void SceneryMovesLeftAndLeavesPastItsEdge()
	{
		GameObject hills = new GameObject("hills");
		hills.transform.position = new Vector3(-7.2f, 0, 0);
		hills.AddComponent<bg1>();
		GameObject cloud = new GameObject("cloud");
		cloud.transform.position = new Vector3(-7.2f, 0, 0);
		cloud.AddComponent<moveObject>().speed = 1;
		Engine.RunFrame(0.1f);
		// The hills move 0.05 left in 0.1 s. Both objects survive this frame and are gone after
		// the next, 0.2 s one.
		Assert.Equal(-7.25f, hills.transform.position.x);
		Assert.Equal(2, Engine.objects.Count);
		Engine.RunFrame(0.2f);
		Assert.Empty(Engine.objects);
	}

	[Fact]
	public void FireFramesCycle()
	{
		GameObject fire = new GameObject("fire");
		fire.AddComponent<MeshRenderer>();
		fire111 flames = fire.AddComponent<fire111>();
		flames.enemyTex = Scenes.Art(3);
		flames.animationSpeed = 10;
		flames.runSize = 2;
		// Records the texture shown after each 0.1 s frame. The fourth wraps back to the first of
		// the three.
		Texture[] shown = Enumerable.Range(0, 4).Select(i => { Engine.RunFrame(0.1f); return fire.GetComponent<Renderer>().material.mainTexture; }).ToArray();
		Assert.Equal(new[] { flames.enemyTex[0], flames.enemyTex[1], flames.enemyTex[2], flames.enemyTex[0] }, shown);
	}

	[Fact]
	public void GeneratorsMakeOneCopyEachIntervalAfterTheirDelay()
	{
		GameObject spawner = new GameObject("spawner");
		PrefabGenerator prefabs = spawner.AddComponent<PrefabGenerator>();
		prefabs.prefab1 = Engine.Prefab("rock");
		enemyGenerator enemies = spawner.AddComponent<enemyGenerator>();
		enemies.prefab1 = Engine.Prefab("bee");
		enemies.startDelay = prefabs.startDelay = 1;
		enemies.instantiateSpeed = prefabs.instantiateSpeed = 0.5f;
		// At 0.8 s, before the 1 s delay, nothing has been made. After 9 more frames, 2.6 s in
		// all, there are three copies of each.
		Play.Frames(4, 0.2f);
		Assert.Equal(0, Play.Count("rock(Clone)") + Play.Count("bee(Clone)"));
		Play.Frames(9, 0.2f);
		Assert.Equal(3, Play.Count("rock(Clone)"));
		Assert.Equal(3, Play.Count("bee(Clone)"));
	}

	[Fact]
	public void CloudComesAtARandomHeightWhileTheGeneratorGoesBack()
	{
		Random.seed = 1;
		CloudGenerator clouds = new GameObject("clouds").AddComponent<CloudGenerator>();
		clouds.prefab1 = Engine.Prefab("cloud");
		Play.Frames(31, 0.1f);
		GameObject cloud = Engine.objects.Single(o => o.name == "cloud(Clone)");
		Assert.InRange(cloud.transform.position.y, 2.62f, 4f);
		// After 3.1 s the single cloud is between 2.62 and 4 high, and the generator is back at
		// 2.7.
		Assert.Equal(2.7f, clouds.transform.position.y);
		Play.Frames(40, 0.1f);
		// Over 4 more seconds the clouds made face both ways: their distinct x scales, sorted, are
		// -1 and 1.
		Assert.Equal(new[] { -1f, 1f }, Engine.objects.Where(o => o.name == "cloud(Clone)").Select(o => o.transform.localScale.x).Distinct().Order());
	}

	[Fact]
	public void GroundTilesComeFromTheSetAndEverySecondGapIsGround()
	{
		Random.seed = 3;
		// Random.seed = 3 builds System.Random(3), so this twin repeats the same Next(0, 12)
		// sequence. Its draws of 10 or more are counted as gaps.
		System.Random same = new System.Random(3);
		int gaps = Enumerable.Range(0, 60).Count(i => same.Next(0, 12) >= 10);
		groundTileGenerator ground = new GameObject("ground").AddComponent<groundTileGenerator>();
		GameObject[] tiles = Enumerable.Range(1, 5).Select(n => Engine.Prefab("tile" + n)).ToArray();
		(ground.tile1, ground.tile2, ground.tile3, ground.tile4, ground.tile5) = (tiles[0], tiles[1], tiles[2], tiles[3], tiles[4]);
		ground.startDelay = 0;
		Play.Frames(60, 1);
		Assert.True(gaps > 3);
		// Every second gap, counting from the first, becomes a tile5, so 5 gaps give (5 + 1) / 2 =
		// 3.
		Assert.Equal((gaps + 1) / 2, Play.Count("tile5(Clone)"));
		// Skip(1) passes over the ground generator itself, the first object in the scene.
		Assert.All(Engine.objects.Skip(1), tile => Assert.Matches(@"^tile[1-5]\(Clone\)$", tile.name));
	}

	[Fact]
	public void HudFitsAWideScreen()
	{
		Screen.width = 1000;
		Screen.height = 600;
		scalingUI buttons = new GameObject("HUD").AddComponent<scalingUI>();
		buttons.leftGui = Scenes.HudButton("jump", 0);
		buttons.rightGui = Scenes.HudButton("shoot", 1);
		GameObject help = new GameObject("help");
		GUITexture full = help.AddComponent<GUITexture>();
		help.AddComponent<strechGuiTextureTofullScreen>();
		GameObject scoreText = new GameObject("score");
		GUIText text = scoreText.AddComponent<GUIText>();
		scoreText.AddComponent<scoreGUIFontChange>().smallFont = new Font();
		text.text = "SCORE : 7";
		GameObject shadow = new GameObject("shadow");
		shadow.AddComponent<GUIText>();
		shadow.AddComponent<shadowScore>().text = text;
		Engine.RunFrame(0.1f);
		// On a 1000 x 600 screen the button insets are 160 square, the left one at x 0 and the
		// right one at x -160.
		Assert.Equal((0, 0, 160, 160), (buttons.leftGui.pixelInset.x, buttons.leftGui.pixelInset.y, buttons.leftGui.pixelInset.width, buttons.leftGui.pixelInset.height));
		Assert.Equal((-160, 160, 160), (buttons.rightGui.pixelInset.x, buttons.rightGui.pixelInset.width, buttons.rightGui.pixelInset.height));
		Assert.Equal((1000, 600), (full.pixelInset.width, full.pixelInset.height));
		// On a wide screen the score keeps its default font, the shadow copies its text, and the
		// full-screen script is gone from the help object after the frame.
		Assert.Null(text.font);
		Assert.Equal("SCORE : 7", shadow.GetComponent<GUIText>().text);
		Assert.Null(help.GetComponent<strechGuiTextureTofullScreen>());
	}

	[Fact]
	public void NarrowScreenGetsTheSmallFontAndNoShadow()
	{
		Screen.width = 600;
		GameObject scoreText = new GameObject("score");
		GUIText text = scoreText.AddComponent<GUIText>();
		scoreGUIFontChange change = scoreText.AddComponent<scoreGUIFontChange>();
		change.smallFont = new Font();
		change.smallFontMaterial = new Material();
		GameObject shadow = new GameObject("shadow");
		shadow.AddComponent<GUIText>();
		shadow.AddComponent<shadowScore>().text = text;
		Engine.RunFrame(0.1f);
		// At 600 wide the small font and its material go onto the score text, and the shadow
		// object leaves the scene.
		Assert.Same(change.smallFont, text.font);
		Assert.Same(change.smallFontMaterial, text.material);
		Assert.Equal(new[] { scoreText }, Engine.objects);
	}
}

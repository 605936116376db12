// The start: a short program that plays the host's part, as the Unity engine would. It builds each scene's objects in
// code, wires the scripts' public fields as the scene files would (blank textures stand for the art), and runs frames,
// switching on the level that is loaded, through one short game: main menu, level menu, level 2, score screen.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static Texture[] Art(int count) => Enumerable.Range(0, count).Select(i => new Texture()).ToArray();

	public static Camera MainCamera()
	{
		// Tagged MainCamera so that Camera.main finds it. Scenes.Click and the frame's mouse
		// raycast both go through Camera.main, so every scene that takes clicks builds one first.
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		// Ten units in front of the z = 0 plane where Solid puts objects, so rays from the camera
		// reach their colliders.
		camera.transform.position = new Vector3(0, 0, -10);
		return camera.AddComponent<Camera>();
	}

	// An object with a collider, where a click or a ray can find it.
	public static GameObject Solid(string name, float x, float y, string tag = "Untagged")
	{
		GameObject solid = new GameObject(name) { tag = tag };
		solid.transform.position = new Vector3(x, y, 0);
		solid.AddComponent<Collider>();
		return solid;
	}

	public static GameObject Prefab(string name, string tag = "Untagged")
	{
		// The object stays out of Engine.objects and gets no messages, so the counts in Program
		// and the tests see only its clones.
		GameObject prefab = Engine.Prefab(name);
		prefab.tag = tag;
		prefab.AddComponent<MeshRenderer>();
		prefab.AddComponent<Collider>();
		return prefab;
	}

	// The next frame's mouse press on the object.
	public static void Click(GameObject target) => Input.Click(Camera.main.WorldToScreenPoint(target.transform.position));

	public static GameObject MainMenu()
	{
		MainCamera();
		// A clickableButton named Levels loads its targetLevelName, here Levels, which is the next
		// case in Program.Play.
		GameObject levels = Solid("Levels", 0, -1);
		levels.AddComponent<clickableButton>().targetLevelName = "Levels";
		return levels;
	}

	// A level menu (MenuLevelLock or MenuLevelLock1) with a lock icon and a "LevelNCollider" for each slot, all locked.
	public static T LevelMenu<T>(int slots) where T : MonoBehaviour, new()
	{
		MainCamera();
		T menu = new GameObject("Menu").AddComponent<T>();
		for (int n = 1; n <= slots; n++)
		{
			// Five columns two units apart starting at (-4, 3), with rows going down by 2. Slot 7
			// gives (7-1)%5 = 1, so x = -2, and (7-1)/5 = 1, so y = 1.
			float x = -4 + (n - 1) % 5 * 2, y = 3 - (n - 1) / 5 * 2;
			// Fields are found by name, so T must declare levelNLocked and levelNCollider for
			// every n up to slots.
			typeof(T).GetField("level" + n + "Locked").SetValue(menu, new GameObject("Level" + n + "Locked"));
			GameObject collider = Solid("Level" + n + "Collider", x, y);
			// Every slot starts locked. Physics.Raycast skips inactive objects, so a click reaches
			// a slot only after the menu's script activates its collider.
			collider.SetActive(false);
			typeof(T).GetField("level" + n + "Collider").SetValue(menu, collider);
		}
		return menu;
	}

	public static GameObject Slot(MonoBehaviour menu, int level, string part) => (GameObject)menu.GetType().GetField("level" + level + part).GetValue(menu);

	/// <summary>
	/// Returns, in ascending order, the slot numbers whose collider is active.
	/// </summary>
	public static int[] OpenLevels(MonoBehaviour menu, int slots) => Enumerable.Range(1, slots).Where(n => Slot(menu, n, "Collider").activeSelf).ToArray();

	public static GUITexture HudButton(string name, float x)
	{
		GameObject button = new GameObject(name);
		button.transform.position = new Vector3(x, 0, 0);
		return button.AddComponent<GUITexture>();
	}

	public static beeEnemy Bee()
	{
		// Tagged enemy. As a prefab it sits outside the scene, so the script added to it gets no
		// frame messages itself.
		GameObject bee = Prefab("bee", "enemy");
		beeEnemy script = bee.AddComponent<beeEnemy>();
		script.beeTexturesPack = Art(3);
		script.explosion = Prefab("explosion");
		script.flyingSpeed = -1.5f;
		script.varies = 1;
		return script;
	}

	// Level 2: the player, its HUD, the score and a bee generator.
	public static playerScript GamePlay()
	{
		MainCamera();
		GameObject player = Solid("player", -2, 1, "Player");
		player.AddComponent<MeshRenderer>();
		player.AddComponent<Rigidbody>();
		player.AddComponent<AudioSource>();
		playerScript script = player.AddComponent<playerScript>();
		script.playerRunTex = Art(4);
		script.jumpTex = Art(2);
		script.animationSpeed = 10;
		script.greenBall = Prefab("greenBall", "greenBall");
		script.shieldBall = Prefab("shieldBall", "greenBallSpecial");
		script.healthTex = new Texture();
		script.arrowTransform = new GameObject("arrow").transform;
		script.arrowTransform.position = new Vector3(-1.5f, 1, 0);
		scalingUI hud = new GameObject("HUD").AddComponent<scalingUI>();
		// The same two GUITexture objects go to the player and to scalingUI, so both scripts act
		// on one button each.
		script.jumpGui = hud.leftGui = HudButton("jump", 0);
		script.shootGui = hud.rightGui = HudButton("shoot", 1);
		script.jumpGlow = new Texture();
		script.shootGlow = new Texture();
		script.jumpNormal = new Texture();
		script.shootNormal = new Texture();
		script.explosion = Prefab("explosion");
		script.explosionShield = Prefab("explosionShield");
		script.hurtPrefab = Prefab("hurt");
		script.sheildRender = new GameObject("shield").AddComponent<MeshRenderer>();
		GameObject scoreText = new GameObject("score");
		scoreText.AddComponent<GUIText>();
		scoreText.AddComponent<score>().targetScore = 100000;
		GameObject generator = new GameObject("enemyGenerator");
		generator.transform.position = new Vector3(7, 1.5f, 0);
		enemyGenerator spawner = generator.AddComponent<enemyGenerator>();
		spawner.prefab1 = Bee().gameObject;
		spawner.startDelay = 1;
		return script;
	}

	public static displayScore Scores()
	{
		MainCamera();
		displayScore display = new GameObject("scores").AddComponent<displayScore>();
		display.presentScore = new GameObject("presentScore").AddComponent<TextMesh>();
		display.bestScore = new GameObject("bestScore").AddComponent<TextMesh>();
		return display;
	}
}

public static class Program
{
	public static void Main()
	{
		// Each pass builds the named level from scratch, because RunFrame empties the scene
		// whenever it returns a loaded level. A null from Play ends the run.
		string level = "MainMenuMobile";
		while (level != null)
		{
			Console.WriteLine("== " + level);
			level = Play(level);
		}
	}

	static string Play(string level)
	{
		switch (level)
		{
			case "MainMenuMobile":
				Scenes.Click(Scenes.MainMenu());
				return Engine.RunFrame(0.02f);
			case "Levels":
				// Marks level 1 beaten, so the menu also opens slot 2 and the click below can load
				// it.
				PlayerPrefs.SetInt("SavedGamePlay 1", 1);
				MenuLevelLock menu = Scenes.LevelMenu<MenuLevelLock>(13);
				// The menu's scripts first run in this frame. A click sent before it would miss,
				// because the raycast skips the still-inactive collider.
				Engine.RunFrame(0.02f);
				Console.WriteLine("open levels: " + string.Join(" ", Scenes.OpenLevels(menu, 13)));
				Scenes.Click(menu.level2Collider);
				return Engine.RunFrame(0.02f);
			case "GamePlay 2":
				return PlayLevel(Scenes.GamePlay());
			case "scores":
				displayScore display = Scenes.Scores();
				Engine.RunFrame(0.02f);
				Console.WriteLine(display.presentScore.text + ", " + display.bestScore.text);
				// Nothing follows the score screen, so null ends Main's loop, as it does for any
				// name without a case.
				return null;
		}
		return null;
	}

	// Runs three seconds jumping and shooting, shoots one bee, then lets bees hit the player until it dies.
	static string PlayLevel(playerScript player)
	{
		// 150 frames of 0.02 s make three seconds. A key from Input.PressKey lasts one frame only,
		// since RunFrame clears input at its end.
		for (int frame = 0; frame < 150; frame++)
		{
			if (frame == 10) Input.PressKey(KeyCode.Space);
			if (frame == 20) Input.PressKey(KeyCode.E);
			Engine.RunFrame(0.02f);
		}
		// Only clones are counted. The greenBall prefab is not in Engine.objects, and bees appear
		// as bee(Clone).
		Console.WriteLine("bees: " + Engine.objects.Count(o => o.name == "bee(Clone)") + ", balls: " + Engine.objects.Count(o => o.tag == "greenBall")
			+ ", jump force: " + player.rigidbody.addedForce.y + ", score: " + Mathf.RoundToInt(score.points));
		GameObject ball = Engine.objects.First(o => o.tag == "greenBall");
		// Sent straight to the bee, outside any frame, as contact with the ball would.
		Engine.objects.First(o => o.name == "bee(Clone)").SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
		Console.WriteLine("a green ball hits a bee: score " + Mathf.RoundToInt(score.points));
		string next = null;
		// Each pass sends the first live bee into the player while it still has lives, then runs a
		// frame. The loop ends on the first frame that loads a level.
		while (next == null)
		{
			GameObject bee = Engine.objects.FirstOrDefault(o => o.name == "bee(Clone)");
			if (bee != null && playerScript.health > 0)
			{
				player.gameObject.SendMessage("OnTriggerEnter", bee.GetComponent<Collider>());
				Console.WriteLine("a bee hits the player: lives " + playerScript.health);
			}
			next = Engine.RunFrame(0.02f);
		}
		// Read after the load, which clears the scene but not PlayerPrefs.
		Console.WriteLine("saved score: " + PlayerPrefs.GetInt("score"));
		return next;
	}
}

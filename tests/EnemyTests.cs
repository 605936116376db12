/*
 * Checks enemy movement, animation and deaths. Each enemy is built on a solid at height 1, its
 * trigger or collision messages are sent by hand with tagged objects from Play, and a frame is
 * run. Kills show only after that frame, because Engine destroys objects at a frame's end. Results
 * are read from the static score.points and from object counts by name.
 */
using UnityEngine;
using Xunit;

public class EnemyTests
{
	public EnemyTests()
	{
		Engine.Reset();
		// score.points is static and Engine.Reset leaves it alone, so it is zeroed here.
		score.points = 0;
	}

	/// <summary>
	/// Fills fields by name so that one helper serves every enemy type. The ?. lookups skip fields
	/// a type lacks, but varies and explosion are set without them, so every T used must declare
	/// both.
	/// </summary>
	static T Enemy<T>(float x, string name = "enemy") where T : MonoBehaviour, new()
	{
		GameObject enemy = Scenes.Solid(name, x, 1);
		enemy.AddComponent<MeshRenderer>();
		T script = enemy.AddComponent<T>();
		foreach (string field in new[] { "enemyTex", "beeTexturesPack" }) typeof(T).GetField(field)?.SetValue(script, Scenes.Art(3));
		foreach (string field in new[] { "runSpeed", "flyingSpeed" }) typeof(T).GetField(field)?.SetValue(script, -1f);
		typeof(T).GetField("animationSpeed")?.SetValue(script, 10f);
		typeof(T).GetField("varies").SetValue(script, 1f);
		typeof(T).GetField("runSize")?.SetValue(script, 2);
		typeof(T).GetField("explosion").SetValue(script, Scenes.Prefab("explosion"));
		return script;
	}

	[Fact]
	public void BeeFliesAnimatesAndExplodesOnAGreenBallForTenPoints()
	{
		beeEnemy bee = Enemy<beeEnemy>(3);
		// Starting at x 3, the expected 2.5 after one 0.5 s frame matches a flyingSpeed of -1 per
		// second.
		Engine.RunFrame(0.5f);
		Assert.Equal(2.5f, bee.transform.position.x);
		Assert.Equal(1f / 24, bee.renderer.material.mainTextureScale.x);
		Assert.NotNull(bee.renderer.material.mainTexture);
		Collider ball = Play.Tagged("greenBall");
		bee.gameObject.SendMessage("OnTriggerEnter", ball);
		// The helpers name the bee enemy and the ball greenBall, so after this frame's destroys
		// both counts fall to zero.
		Engine.RunFrame(0.02f);
		Assert.Equal(10, score.points);
		Assert.Equal(0, Play.Count("enemy") + Play.Count("greenBall"));
		Assert.Equal(1, Play.Count("explosion(Clone)"));
	}

	[Fact]
	public void SpecialBallKillsEachEnemyForThirtyAndIsNotUsedUp()
	{
		Collider ball = Play.Tagged("greenBallSpecial");
		Enemy<beeEnemy>(3).gameObject.SendMessage("OnTriggerEnter", ball);
		Enemy<fireball>(3).gameObject.SendMessage("OnTriggerEnter", ball);
		// Dragons and mines are hit through OnCollisionEnter with a Collision around the ball's
		// object.
		Enemy<dragonEnemy>(3).gameObject.SendMessage("OnCollisionEnter", new Collision(ball.gameObject));
		Enemy<mine>(3).gameObject.SendMessage("OnCollisionEnter", new Collision(ball.gameObject));
		Engine.RunFrame(0.02f);
		// Four kills at 30 each make 120, and the special ball is still in the scene.
		Assert.Equal(120, score.points);
		Assert.Equal(0, Play.Count("enemy"));
		Assert.Equal(1, Play.Count("greenBallSpecial"));
	}

	[Fact]
	public void GreenBallKillsDragonsAndFireballsButAMineOnlyDiesOnTheShield()
	{
		Enemy<fireball>(3).gameObject.SendMessage("OnTriggerEnter", Play.Tagged("greenBall"));
		Enemy<dragonEnemy>(3).gameObject.SendMessage("OnCollisionEnter", Play.Bump("greenBall"));
		mine mine = Enemy<mine>(3);
		mine.gameObject.SendMessage("OnCollisionEnter", Play.Bump("greenBall"));
		Engine.RunFrame(0.02f);
		// The fireball and the dragon give 10 each, while the mine survives the green ball.
		Assert.Equal(20, score.points);
		Assert.Equal(1, Play.Count("enemy"));
		mine.gameObject.SendMessage("OnCollisionEnter", Play.Bump("shield"));
		Engine.RunFrame(0.02f);
		// The shield kills the mine for 30 more, so 20 + 30 = 50.
		Assert.Equal(50, score.points);
		Assert.Equal(0, Play.Count("enemy"));
	}

	[Fact]
	public void EnemiesAnimateAndLeaveTheScenePastTheirEdge()
	{
		dragonEnemy dragon = Enemy<dragonEnemy>(-1.85f);
		Enemy<beeEnemy>(-1.85f);
		Enemy<mine>(-1.85f);
		Enemy<fireball>(-1.85f);
		// All four enemies are still present after 0.1 s and gone after 0.2 s, and meanwhile the
		// dragon's texture moves from the first frame to the second.
		Engine.RunFrame(0.1f);
		Assert.Equal(4, Play.Count("enemy"));
		Assert.Same(dragon.enemyTex[0], dragon.renderer.material.mainTexture);
		Engine.RunFrame(0.1f);
		Assert.Same(dragon.enemyTex[1], dragon.renderer.material.mainTexture);
		Assert.Equal(0, Play.Count("enemy"));
	}

	[Fact]
	public void BossShootsTakesHitsAndExplodesAtZero()
	{
		bossBee boss = Enemy<bossBee>(5);
		boss.fireball = Scenes.Prefab("fireball");
		Play.Frames(31, 0.1f);
		Assert.Equal(2, Play.Count("fireball(Clone)"));
		boss.gameObject.SendMessage("OnTriggerEnter", Play.Tagged("greenBall"));
		boss.gameObject.SendMessage("OnTriggerEnter", Play.Tagged("greenBallSpecial"));
		// One green hit and one special hit leave health at 37 and add 10 + 30 points.
		Assert.Equal(37, bossBee.health);
		Assert.Equal(40, score.points);
		while (bossBee.health > 0) boss.gameObject.SendMessage("OnTriggerEnter", Play.Tagged("greenBall"));
		Engine.RunFrame(0.1f);
		Assert.Equal(0, Play.Count("enemy"));
		Assert.Equal(40, Play.Count("explosion(Clone)"));
	}

	[Fact]
	public void BossHealthBarFollowsHealthAndHidesAtNone()
	{
		GameObject frame = new GameObject("bossHealth");
		GUITexture holder = frame.AddComponent<GUITexture>();
		bossBeehealthDisplay display = frame.AddComponent<bossBeehealthDisplay>();
		display.healthbar = new GameObject("bar").AddComponent<GUITexture>();
		Engine.RunFrame(0.1f);
		Assert.Equal(0, holder.color.a);
		// bossBee.health is static, so it is set directly, with no boss in the scene.
		bossBee.health = 20;
		Engine.RunFrame(0.1f);
		Assert.Equal(1, display.healthbar.color.a);
		Assert.Equal(display.width / 2, display.healthbar.pixelInset.width, 3);
		bossBee.health = 0;
		Engine.RunFrame(0.1f);
		Assert.Equal(0, display.healthbar.color.a);
	}
}

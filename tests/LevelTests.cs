using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine's state is static: each test starts it again from nothing.
public class LevelTests
{
	public LevelTests() => Engine.Reset();

	static void Click(GameObject target)
	{
		Input.Click(Camera.main.WorldToScreenPoint(target.transform.position));
		Engine.RunFrame(0.02f);
	}

	[Fact]
	public void UnlockButtonSavesTheLevelBeatenAndLoadsTheNext()
	{
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		GameObject button = new GameObject("Level3");
		button.AddComponent<Collider>();
		button.AddComponent<Level3_Unlocker>();
		Click(button);
		Assert.Equal(2, PlayerPrefs.GetInt("SavedGamePlay 2"));
		Assert.Equal("GamePlay 3", Application.loadedLevelName);
	}
}

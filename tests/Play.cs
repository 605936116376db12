using System.Linq;
using UnityEngine;

static class Play
{
	// Runs frames; returns the last level loaded, or null.
	public static string Frames(int count, float seconds)
	{
		string loaded = null;
		// A frame that loads nothing keeps the earlier result, and a later load replaces it.
		for (int i = 0; i < count; i++) loaded = Engine.RunFrame(seconds) ?? loaded;
		return loaded;
	}

	// A mouse press on the object over one frame; returns the level it loads, or null.
	public static string Click(GameObject target)
	{
		Scenes.Click(target);
		return Engine.RunFrame(0.02f);
	}

	// Something tagged that touches a script, as the engine hands it to OnTriggerEnter.
	public static Collider Tagged(string tag) => Scenes.Solid(tag, 0, -50, tag).GetComponent<Collider>();

	public static Collision Bump(string tag) => new Collision(Tagged(tag).gameObject);

	public static int Count(string name) => Engine.objects.Count(o => o.name == name);
}

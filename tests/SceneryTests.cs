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
		Engine.RunFrame(0.5f);
		Engine.RunFrame(0.5f);
		Assert.Equal(0.5f, sky.GetComponent<Renderer>().material.mainTextureOffset.x);
		Assert.Equal(0.25f, sky.GetComponent<Renderer>().material.mainTextureOffset.y);
	}
}

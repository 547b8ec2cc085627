using UnityEngine;
using Xunit;

public class ScreenSplitTests
{
	[Fact]
	public void StartMakesTheCameraSquareAndDisablesIt()
	{
		EngineHost.Reset();
		var camera = new GameObject("split camera").AddComponent<Camera>();
		var split = new GameObject("split").AddComponent<ScreenSplit>();
		split.splitCamera = camera;

		EngineHost.Frame();

		Assert.Equal(1f, camera.aspect);
		Assert.False(camera.gameObject.activeSelf);
	}
}

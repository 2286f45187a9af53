// The build's scenes (Unity's scene files): one builder per scene name, registered with the host.
using UnityEngine;

public static class Scenes
{
	// fps1 builds the MenuFps1/StoreFps1 family in UI2 in place of Menu/Store.
	public static void Register(bool fps1)
	{
		if (fps1)
			Host.RegisterScene("UI2", MenuScene.BuildFps1);
		else
			Host.RegisterScene("UI2", MenuScene.Build);
		for (int i = 1; i <= 5; i++) {
			int n = i;
			Host.RegisterScene("map" + n, () => MapScene.Build(n));
		}
	}
}

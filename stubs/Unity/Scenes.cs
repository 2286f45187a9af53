// Stands in for UnityEngine.SceneManagement (Scene, SceneManager), UnityEngine.Application (the
// phone platform, the old LoadLevel API, Quit/OpenURL recorded in Host.log) and AsyncOperation.
// A load asked for by the game takes effect at the start of the next frame (sync) or when its
// AsyncOperation completes: progress grows to 0.9 over three frames, holds there while
// allowSceneActivation is false, and the frame after it is allowed the scene loads and isDone is true.
using System;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		readonly string m_Name;
		readonly int m_Index;

		internal Scene(string name, int buildIndex)
		{
			m_Name = name;
			m_Index = buildIndex;
		}

		public string name { get { return m_Name; } }
		public int buildIndex { get { return m_Index; } }
	}

	public class SceneManager
	{
		public static Scene GetActiveScene() { return Host.scene; }

		public static void LoadScene(string sceneName)
		{
			if (Host.SceneExists(sceneName))
				Host.pendingLoad = sceneName;
		}

		public static void LoadScene(int sceneBuildIndex) { LoadScene(Host.SceneName(sceneBuildIndex)); }

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			if (!Host.SceneExists(sceneName))
				return null;
			AsyncOperation op = new AsyncOperation(sceneName);
			Host.loads.Add(op);
			return op;
		}
	}
}

namespace UnityEngine
{
	using UnityEngine.SceneManagement;

	public class AsyncOperation : YieldInstruction
	{
		readonly string scene;
		public bool isDone { get; private set; }
		public float progress { get; private set; }
		public bool allowSceneActivation { get; set; } = true;

		internal AsyncOperation(string scene) { this.scene = scene; }

		internal void Step()
		{
			if (isDone)
				return;
			if (progress < 0.9f)
				progress = Math.Min(0.9f, progress + 0.3f);
			else if (allowSceneActivation) {
				Host.LoadScene(scene);
				progress = 1f;
				isDone = true;
			}
		}
	}

	public enum RuntimePlatform
	{
		WindowsEditor = 7, Android = 11
	}

	public class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int loadedLevel { get { return SceneManager.GetActiveScene().buildIndex; } }
		public static void LoadLevel(int index) { SceneManager.LoadScene(index); }
		public static AsyncOperation LoadLevelAsync(string levelName) { return SceneManager.LoadSceneAsync(levelName); }

		public static void Quit() { Host.Write("Application.Quit()"); }
		public static void OpenURL(string url) { Host.Write("Application.OpenURL(" + url + ")"); }
	}
}

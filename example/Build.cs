// Small table helpers the scene builders use to create a scene's objects (the host's part of Unity).
using System;
using UnityEngine;

public static class Build
{
	// The object at "a/b/c" under root (root itself for "" or "."), made with its parents when absent.
	public static GameObject Obj(GameObject root, string path, params Type[] comps)
	{
		GameObject go = root;
		if (path != "" && path != ".") {
			foreach (string part in path.Split('/')) {
				Transform t = go == null ? null : go.transform.Find(part);
				if (t == null) {
					GameObject child = new GameObject(part);
					if (go != null)
						child.transform.SetParent(go.transform, false);
					go = child;
				} else
					go = t.gameObject;
			}
		}
		foreach (Type c in comps)
			if (go.GetComponent(c) == null)
				go.AddComponent(c);
		return go;
	}

	public static T Add<T>(GameObject root, string path) where T : Component
	{
		GameObject go = Obj(root, path);
		T c = go.GetComponent<T>();
		return c != null ? c : go.AddComponent<T>();
	}

	public static UILabel Label(GameObject root, string path, string text = "")
	{
		UILabel l = Add<UILabel>(root, path);
		l.text = text;
		return l;
	}

	// Buttons as NGUI delivers them: BtnClick before UIButton, so btnname is set before handlers.
	public static GameObject Button(GameObject root, string path)
	{
		return Obj(root, path, typeof(BtnClick), typeof(UIButton));
	}

	public static void Buttons(GameObject root, string parentPath, params string[] names)
	{
		foreach (string n in names)
			Button(root, parentPath == "" ? n : parentPath + "/" + n);
	}

	// A handler in the button's onClick list (NGUI's EventDelegate): each click calls target.method.
	public static GameObject OnClick(GameObject button, MonoBehaviour target, string method)
	{
		Add<UIButton>(button, "").onClick.Add(new EventDelegate(target, method));
		return button;
	}

	// A slider whose changes call target.method (NGUI's onChange, as the inspector sets it).
	public static UISlider Slider(GameObject root, string path, MonoBehaviour target, string method)
	{
		UISlider s = Add<UISlider>(root, path);
		s.onChange.Add(new EventDelegate(target, method));
		return s;
	}

	// A prefab: built like a scene object, then kept out of the scene as an asset.
	public static GameObject Prefab(string name, params Type[] comps)
	{
		GameObject go = new GameObject(name);
		Host.MakeAsset(go);
		return Obj(go, "", comps);
	}
}

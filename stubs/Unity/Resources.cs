// Stands in for UnityEngine.Resources: loads from the Resources folder beside the game assembly.
// The file is found by trying path.prefab, path.xml, then any file named path with another extension.
// .prefab (view format: one line per object, its path from the root then its component type names,
// the root line being ".") gives an asset GameObject; .xml gives a TextAsset; any other file gives an
// AudioClip or Texture of no content (by the type asked; without one: AudioClip under Audio/,
// Texture otherwise). A missing path gives null. Each asset is loaded once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		public static Object Load(string path) { return Load(path, null); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = path + "|" + systemTypeInstance;
			Object o;
			if (cache.TryGetValue(key, out o) && o != null)
				return o;
			string file = FindFile(path);
			if (file == null)
				return null;
			o = Make(file, path, systemTypeInstance);
			if (o != null) {
				o.name = Path.GetFileName(path);
				cache[key] = o;
			}
			return o;
		}

		static string FindFile(string path)
		{
			string full = Path.Combine(AppContext.BaseDirectory, "Resources", path.Replace('/', Path.DirectorySeparatorChar));
			if (File.Exists(full + ".prefab"))
				return full + ".prefab";
			if (File.Exists(full + ".xml"))
				return full + ".xml";
			string dir = Path.GetDirectoryName(full), stem = Path.GetFileName(full);
			if (!Directory.Exists(dir))
				return null;
			foreach (string f in Directory.GetFiles(dir))
				if (Path.GetFileNameWithoutExtension(f) == stem)
					return f;
			return null;
		}

		static Object Make(string file, string path, Type type)
		{
			string ext = Path.GetExtension(file).ToLowerInvariant();
			bool any = type == null || type == typeof(Object);
			if (ext == ".prefab")
				return any || type == typeof(GameObject) ? LoadPrefab(file, Path.GetFileName(path)) : null;
			if (type == typeof(TextAsset) || (any && ext == ".xml"))
				return new TextAsset(File.ReadAllText(file));
			if (type == typeof(AudioClip) || (any && path.StartsWith("Audio/")))
				return new AudioClip();
			if (any || typeof(Texture).IsAssignableFrom(type))
				return new Texture();
			return null;
		}

		static GameObject LoadPrefab(string file, string name)
		{
			GameObject root = new GameObject(name);
			Host.MakeAsset(root);
			foreach (string line in File.ReadAllLines(file)) {
				string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length == 0)
					continue;
				GameObject go = root;
				if (parts[0] != ".")
					foreach (string part in parts[0].Split('/')) {
						Transform t = go.transform.Find(part);
						if (t == null) {
							GameObject child = new GameObject(part);
							child.transform.SetParent(go.transform, false);
							go = child;
						} else
							go = t.gameObject;
					}
				for (int i = 1; i < parts.Length; i++) {
					Type t = ComponentType(parts[i]);
					if (t == null)
						Debug.LogError("Resources: no component type named " + parts[i] + " (" + file + ")");
					else
						go.AddComponent(t);
				}
			}
			return root;
		}

		// A component type by its simple name, in any loaded assembly.
		static Type ComponentType(string name)
		{
			Type found;
			if (types.TryGetValue(name, out found))
				return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				Type[] all;
				try {
					all = a.GetTypes();
				} catch (ReflectionTypeLoadException e) {
					all = e.Types;
				}
				foreach (Type t in all)
					if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) {
						found = t;
						break;
					}
				if (found != null)
					break;
			}
			types[name] = found;
			return found;
		}
	}
}

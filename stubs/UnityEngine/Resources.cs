// Part of the stand-in for the Unity engine: Resources, read from the folder "Resources" beside the program.
//
// Assets are named by file name without extension:
//   .bytes / .txt -> TextAsset, .mat -> Material, .png -> Sprite, .prefab -> GameObject template.
// Only the file name of .mat and .png files matters (their content is not read). An empty file is a
// valid blank placeholder (an empty .prefab is a template with just its root object).
//
// The prefab format (a text file):
//   # comment lines start with #; indentation is 2 spaces per level
//   # the root object is named after the file; lines at indent 0 describe the root
//   # a component type by simple name, searched in all loaded assemblies
//   component SetScharnierBehaviour
//     # a public field: string, int, float or bool
//     pos_offset_mm = -32
//     # a GameObject field: @path of a descendant of the root
//     sch1 = @sch1
//   # a child object; its own lines one level deeper
//   object sch1
//
// Templates are assets: they are not in the scene and get no messages until Instantiate clones them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.GetDirectoryName(Path.Combine(Root, path));
			string name = Path.GetFileName(path);
			if (!Directory.Exists(folder))
				return null;
			foreach (string file in Files(folder))
			{
				if (Path.GetFileNameWithoutExtension(file) == name)
				{
					Object asset = As(LoadFile(file), systemTypeInstance);
					if (asset != null)
						return asset;
				}
			}
			return null;
		}

		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			List<Object> found = new List<Object>();
			string folder = Path.Combine(Root, path);
			if (Directory.Exists(folder))
			{
				foreach (string file in Files(folder))
				{
					Object asset = As(LoadFile(file), systemTypeInstance);
					if (asset != null)
						found.Add(asset);
				}
			}
			return found.ToArray();
		}

		static IEnumerable<string> Files(string folder)
		{
			string[] files = Directory.GetFiles(folder);
			Array.Sort(files, StringComparer.Ordinal);
			return files;
		}

		// The asset itself when it is of the type, or the component of that type on a prefab's root.
		static Object As(Object asset, Type type)
		{
			if (asset == null)
				return null;
			if (type.IsInstanceOfType(asset))
				return asset;
			GameObject go = asset as GameObject;
			if (go != null && typeof(Component).IsAssignableFrom(type))
				return go.GetComponent(type);
			return null;
		}

		static Object LoadFile(string file)
		{
			Object asset;
			if (cache.TryGetValue(file, out asset))
				return asset;
			string name = Path.GetFileNameWithoutExtension(file);
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".bytes":
				case ".txt":
					asset = new TextAsset(name, File.ReadAllBytes(file));
					break;
				case ".mat":
					asset = new Material(name);
					break;
				case ".png":
					asset = new Sprite(name);
					break;
				case ".prefab":
					asset = ParsePrefab(name, File.ReadAllLines(file));
					break;
				default:
					return null;
			}
			cache[file] = asset;
			return asset;
		}

		static GameObject ParsePrefab(string name, string[] lines)
		{
			GameObject root = new GameObject(name, true);
			List<GameObject> objects = new List<GameObject> { root };
			List<Action> references = new List<Action>();
			Component component = null;
			foreach (string raw in lines)
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#"))
					continue;
				int indent = (raw.Length - raw.TrimStart().Length) / 2;
				int eq = line.IndexOf('=');
				if (eq > 0)
				{
					Component target = component;
					FieldInfo field = target.GetType().GetField(line.Substring(0, eq).Trim());
					string value = line.Substring(eq + 1).Trim();
					if (value.StartsWith("@"))
						references.Add(() => field.SetValue(target, root.transform.Find(value.Substring(1)).gameObject));
					else
						field.SetValue(target, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
					continue;
				}
				objects.RemoveRange(indent + 1, objects.Count - indent - 1);
				GameObject go = objects[indent];
				string argument = line.Substring(line.IndexOf(' ') + 1).Trim();
				if (line.StartsWith("component "))
					component = go.AddComponent(FindType(argument));
				else
				{
					GameObject child = new GameObject(argument, true);
					child.transform.SetParent(go.transform, false);
					objects.Add(child);
				}
			}
			foreach (Action reference in references)
				reference();
			return root;
		}

		static Type FindType(string name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				foreach (Type t in assembly.GetTypes())
				{
					if (t.Name == name && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
						return t;
				}
			}
			throw new ArgumentException("prefab: unknown component type " + name);
		}
	}
}

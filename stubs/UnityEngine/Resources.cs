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
//   tag main_type1
//   # a layer name, through LayerMask.NameToLayer
//   layer Deuren
//   active false
//   # a component type by simple name, searched in all loaded assemblies (UnityEngine types too)
//   component SetScharnierBehaviour
//     # a field or property by name; the value is parsed by the member's type: string as is, int,
//     # float, bool, enum name, Vector3/Vector2 as "x,y,z", Color as "r,g,b,a"
//     pos_offset_mm = 12.5
//     # a reference: @path relative to the root ("@." is the root); the GameObject, or the
//     # component of the member's type on it
//     sch1 = @sch1
//   # a child object; its own lines one level deeper
//   object sch1
//     component MeshRenderer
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
		static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();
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
			if (go != null && (typeof(Component).IsAssignableFrom(type) || type.IsInterface))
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
					asset = ParsePrefab(name, File.ReadAllLines(file), file);
					break;
				default:
					return null;
			}
			cache[file] = asset;
			return asset;
		}

		struct Reference
		{
			public Component component;
			public MemberInfo member;
			public string path;
		}

		static GameObject ParsePrefab(string name, string[] lines, string file)
		{
			GameObject root = new GameObject(name, true);
			List<GameObject> objects = new List<GameObject> { root };
			List<Reference> references = new List<Reference>();
			Component component = null;
			int componentIndent = -1;
			for (int n = 0; n < lines.Length; n++)
			{
				string raw = lines[n].Replace("\t", "  ");
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#"))
					continue;
				int indent = (raw.Length - raw.TrimStart().Length) / 2;
				string where = file + ":" + (n + 1) + ": ";
				int eq = line.IndexOf('=');
				if (eq > 0 && indent == componentIndent + 1)
				{
					if (component != null)
						SetMember(component, line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim(), references, where);
					continue;
				}
				if (indent >= objects.Count)
				{
					Debug.LogError(where + "bad indentation");
					continue;
				}
				objects.RemoveRange(indent + 1, objects.Count - indent - 1);
				GameObject go = objects[indent];
				int space = line.IndexOf(' ');
				string keyword = space < 0 ? line : line.Substring(0, space);
				string argument = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
				component = null;
				componentIndent = -1;
				switch (keyword)
				{
					case "tag":
						go.tag = argument;
						break;
					case "layer":
						go.layer = LayerMask.NameToLayer(argument);
						break;
					case "active":
						go.SetActive(bool.Parse(argument));
						break;
					case "component":
						Type type = FindType(argument);
						if (type == null)
							Debug.LogError(where + "unknown component type " + argument);
						else
							component = type == typeof(Transform) ? go.transform : go.AddComponent(type);
						componentIndent = indent;
						break;
					case "object":
						GameObject child = new GameObject(argument, true);
						child.transform.SetParent(go.transform, false);
						objects.Add(child);
						break;
					default:
						Debug.LogError(where + "unknown line " + line);
						break;
				}
			}
			foreach (Reference r in references)
			{
				Transform t = r.path == "." ? root.transform : root.transform.Find(r.path);
				if (t == null)
				{
					Debug.LogError(file + ": no object " + r.path);
					continue;
				}
				Type memberType = MemberType(r.member);
				object value;
				if (memberType == typeof(GameObject))
					value = t.gameObject;
				else
					value = t.gameObject.GetComponent(memberType);
				SetValue(r.member, r.component, value);
			}
			return root;
		}

		static void SetMember(Component component, string memberName, string text, List<Reference> references, string where)
		{
			MemberInfo member = null;
			for (Type t = component.GetType(); t != null && member == null; t = t.BaseType)
			{
				BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				member = (MemberInfo)t.GetField(memberName, flags) ?? t.GetProperty(memberName, flags);
			}
			if (member == null)
			{
				Debug.LogError(where + component.GetType().Name + " has no member " + memberName);
				return;
			}
			if (text.StartsWith("@"))
			{
				references.Add(new Reference { component = component, member = member, path = text.Substring(1) });
				return;
			}
			try
			{
				SetValue(member, component, Parse(text, MemberType(member)));
			}
			catch (Exception e)
			{
				Debug.LogError(where + "cannot set " + memberName + " to " + text + ": " + e.Message);
			}
		}

		static Type MemberType(MemberInfo member)
		{
			FieldInfo f = member as FieldInfo;
			return f != null ? f.FieldType : ((PropertyInfo)member).PropertyType;
		}

		static void SetValue(MemberInfo member, object target, object value)
		{
			FieldInfo f = member as FieldInfo;
			if (f != null)
				f.SetValue(target, value);
			else
				((PropertyInfo)member).SetValue(target, value);
		}

		static object Parse(string text, Type type)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			if (type == typeof(string))
				return text;
			if (type.IsEnum)
				return Enum.Parse(type, text, true);
			if (type == typeof(Vector3) || type == typeof(Vector2) || type == typeof(Color))
			{
				string[] parts = text.Split(',');
				float[] v = new float[4];
				for (int i = 0; i < parts.Length && i < 4; i++)
					v[i] = float.Parse(parts[i].Trim(), inv);
				if (type == typeof(Vector3))
					return new Vector3(v[0], v[1], v[2]);
				if (type == typeof(Vector2))
					return new Vector2(v[0], v[1]);
				return new Color(v[0], v[1], v[2], parts.Length > 3 ? v[3] : 1);
			}
			return Convert.ChangeType(text, type, inv);
		}

		static Type FindType(string name)
		{
			Type found;
			if (typesByName.TryGetValue(name, out found))
				return found;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try
				{
					types = assembly.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type t in types)
				{
					if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
					{
						found = t;
						break;
					}
				}
				if (found != null)
					break;
			}
			if (found != null)
				typesByName[name] = found;
			return found;
		}
	}
}

// Stand-in for Unity's engine core (UnityEngine): objects, the scene, messages, saved prefs,
// levels and input. Unity itself is not to be had here; its state is static, as Unity's is.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>The truth test: false for null.</summary>
		public static implicit operator bool(Object o) { return o != null; }

		/// <summary>Copies as Unity's serialisation does: other Unity objects keep the reference,
		/// lists, arrays and plain classes are copied.</summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			T copy = (T)Copy(original, true);
			copy.name = original.name + "(Clone)";
			return copy;
		}

		static object Copy(object value, bool top)
		{
			if(value == null || value is string || value.GetType().IsValueType || (!top && value is Object)) return value;
			Type type = value.GetType();
			if(value is System.Array array)
			{
				System.Array a = (System.Array)array.Clone();
				for(int i = 0; i < a.Length; i++) a.SetValue(Copy(a.GetValue(i), false), i);
				return a;
			}
			if(value is IList list)
			{
				IList l = (IList)Activator.CreateInstance(type);
				foreach(object item in list) l.Add(Copy(item, false));
				return l;
			}
			object copy = RuntimeHelpers.GetUninitializedObject(type);
			for(Type t = type; t != null; t = t.BaseType)
				foreach(FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(copy, Copy(f.GetValue(value), false));
			return copy;
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject { return Activator.CreateInstance<T>(); }
	}

	public sealed class GameObject : Object
	{
		/// <summary>Stand-in only: the objects of the loaded scene.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach(Component c in components) if(c is T found) return found;
			return default(T);
		}

		/// <summary>Calls the method of that name, public or not, on each component that has one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach(Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Saved values, kept as key=value lines in PlayerPrefs.txt in the working directory.</summary>
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			var values = new Dictionary<string, string>();
			if(!File.Exists(path)) return values;
			foreach(string line in File.ReadAllLines(path))
			{
				int i = line.IndexOf('=');
				if(i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
			}
			return values;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string s;
			int value;
			return Read().TryGetValue(key, out s) && int.TryParse(s, out value) ? value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string s;
			return Read().TryGetValue(key, out s) ? s : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> values = Read();
			values[key] = value.ToString();
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>Unity would load that scene; the stand-in records it and empties this one.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("Loading level " + name);
			GameObject.scene.Clear();
		}
	}

	/// <summary>The host sets the pointer and the button pressed this frame (-1 for none).</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static int mouseButtonDown = -1;

		public static bool GetMouseButtonDown(int button) { return button == mouseButtonDown; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	/// <summary>Set by the host.</summary>
	public static class Screen
	{
		public static int width = 640;
		public static int height = 480;
	}
}

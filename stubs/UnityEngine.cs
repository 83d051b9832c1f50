// Stand-in for the Unity engine (UnityEngine): only the members that the menu scripts call, so that
// they build and run outside Unity. There is no renderer, no sound and no device: a texture is a
// rectangle on a 1280x720 screen, and the host program (example/, tests/) does the engine's part
// through Host, the stand-in's own class at the end of this file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		public virtual string name { get { return ownName; } set { ownName = value; } }
	}

	public class Texture2D : Object {}
	public class AudioClip : Object {}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>Calls the named method, private ones too, once the clock has passed time seconds.</summary>
		public void Invoke(string methodName, float time)
		{
			Host.Schedule(time, this, methodName, () => Host.Call(this, methodName));
		}

		public void CancelInvoke(string methodName)
		{
			Host.Cancel(this, methodName);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		readonly List<Component> components = new List<Component>();
		bool active = true;

		/// <summary>A new object stands in the scene until the scene ends.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T) return (T)component;
			return null;
		}

		/// <summary>The components of this object and of its children, while each is active.</summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			collect(found);
			return found.ToArray();
		}

		void collect<T>(List<T> found) where T : Component
		{
			if (!active) return;
			foreach (Component component in components)
				if (component is T) found.Add((T)component);
			foreach (Transform child in transform.children)
				child.gameObject.collect(found);
		}

		/// <summary>The first active object of the scene with this name, or null.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject o in Host.objects)
				if (o.name == name && o.activeInHierarchy) return o;
			return null;
		}

		/// <summary>Calls the named method, private ones too, on each behaviour of this object that has it.</summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour) Host.Call((MonoBehaviour)component, methodName);
		}
	}

	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public Texture2D texture;

		/// <summary>The position, in 0..1 of the screen, times the screen's size, plus pixelInset.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class ParticleEmitter : Component
	{
		public int emitted;

		public void Emit()
		{
			emitted++;
		}
	}

	/// <summary>There is no sound device: Play does nothing that can be heard.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public void Play()
		{
		}
	}

	/// <summary>Saved values, kept in memory; a missing key reads 0 and "".</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}
	}

	/// <summary>The screen's size in pixels, set by the host.</summary>
	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	/// <summary>The mouse, in screen pixels from the bottom left, set by the host for one frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}
	}

	/// <summary>Finds a Texture2D by the name of a file in the Resources folder beside the program.</summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(folder)) return null;
			foreach (string file in Directory.GetFiles(folder))
				if (Path.GetFileNameWithoutExtension(file) == path) return new Texture2D { name = path };
			return null;
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		/// <summary>Ends the scene that is running and records the name of the one to load.</summary>
		public static void LoadLevel(string name)
		{
			Host.EndScene();
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// The stand-in's own class, for the program that does the engine's part: the scene's objects,
	/// and the clock that runs the pending Invoke and tween calls in time order.
	/// </summary>
	public static class Host
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static float time;
		static readonly List<Pending> pending = new List<Pending>();
		static long scheduled;

		class Pending
		{
			public float due;
			public long order;
			public MonoBehaviour owner;
			public string name;
			public Action run;
		}

		public static void Schedule(float delay, MonoBehaviour owner, string name, Action run)
		{
			pending.Add(new Pending { due = time + delay, order = scheduled++, owner = owner, name = name, run = run });
		}

		public static void Cancel(MonoBehaviour owner, string name)
		{
			pending.RemoveAll(p => p.owner == owner && p.name == name);
		}

		/// <summary>Moves the clock on, running each call that falls due on the way, earliest first.</summary>
		public static void Advance(float seconds)
		{
			float end = time + seconds;
			while (true)
			{
				Pending next = null;
				foreach (Pending p in pending)
					if (p.due <= end && (next == null || p.due < next.due || p.due == next.due && p.order < next.order)) next = p;
				if (next == null) break;
				pending.Remove(next);
				time = next.due;
				next.run();
			}
			time = end;
		}

		public static void Call(MonoBehaviour behaviour, string methodName)
		{
			for (Type type = behaviour.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}

		/// <summary>The scene ends: its active behaviours get OnDisable, then its objects and pending calls go.</summary>
		public static void EndScene()
		{
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy) o.SendMessage("OnDisable");
			objects.Clear();
			pending.Clear();
		}

		/// <summary>An empty scene, empty saved values, the clock at 0 and the screen at 1280x720.</summary>
		public static void Reset()
		{
			EndScene();
			PlayerPrefs.DeleteAll();
			time = 0;
			Screen.width = 1280;
			Screen.height = 720;
			Input.mouseDown = false;
			Application.loadedLevelName = "";
		}
	}
}

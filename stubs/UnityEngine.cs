// Stand-in for the Unity engine (UnityEngine): the objects, components, frames and services that the game's scripts call.
// The engine is not rebuilt: there is one scene, no rendering, and the screen is stdout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public override string ToString()
		{
			return name;
		}

		public static Object FindObjectOfType(Type type)
		{
			return PlayerLoop.scene.Where(go => go.activeSelf).SelectMany(go => go.components).FirstOrDefault(type.IsInstanceOfType);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		/// <summary>
		/// Only a GameObject can be cloned here: a component passed in fails the cast, whereas
		/// Unity clones that component's GameObject and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			var clones = new Dictionary<Object, Object>();
			GameObject copy = Clone((GameObject)original, clones);
			copy.name += "(Clone)";
			// references inside the copy point at the copy's own objects, as in Unity
			foreach (Component component in clones.Values.OfType<Component>())
				foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (field.GetValue(component) is Object target && clones.TryGetValue(target, out Object clone))
						field.SetValue(component, clone);
			foreach (Component component in clones.Values.OfType<Component>())
				component.Send("Awake");
			return copy;
		}

		static GameObject Clone(GameObject original, Dictionary<Object, Object> clones)
		{
			var copy = new GameObject(original.name);
			clones[original] = copy;
			clones[original.transform] = copy.transform;
			foreach (Component component in original.components.Where(c => !(c is Transform)))
			{
				// Fields are copied shallowly, so a list or array is shared between the original
				// and the copy, unlike Unity, which copies serialized collections.
				var componentCopy = (Component)component.MemberwiseClone();
				componentCopy.gameObject = copy;
				componentCopy.started = false;
				copy.components.Add(componentCopy);
				clones[component] = componentCopy;
			}
			foreach (Transform child in original.transform.children)
				Clone(child.gameObject, clones).transform.SetParent(copy.transform, false);
			return copy;
		}

		/// <summary>
		/// A component passed in is left as it is, and a GameObject leaves the scene at once. Unity
		/// instead removes a destroyed component and delays destruction until the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				PlayerLoop.scene.Remove(go);
				foreach (Transform child in go.transform.children.ToArray())
					Destroy(child.gameObject);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// there is one scene: every object is kept
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			PlayerLoop.scene.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			component.Send("Awake");
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Deactivating here hides only this object from FindObjectOfType, not its children,
		/// whereas Unity treats the children as inactive too.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			Debug.Log(transform.path + ".SetActive(" + value + ")");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		// runs a message such as Awake or Start where the component has one
		internal void Send(string message)
		{
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parent;

		internal string path
		{
			get { return parent == null ? name : parent.path + "/" + name; }
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			this.parent?.children.Remove(this);
			this.parent = parent;
			parent?.children.Add(this);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// The routine runs to its first yield at once, then resumes once at the end of each frame
		/// whatever it yielded, so a wait for seconds lasts one frame. This stub also returns no
		/// Coroutine, unlike Unity.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Resume(routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class WaitForEndOfFrame
	{
	}

	// The engine's frames: Start on new components, then what was queued for this frame, then the ends of coroutines.
	public static class PlayerLoop
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static Queue<Action> nextFrame = new Queue<Action>();
		static readonly Queue<IEnumerator> endOfFrame = new Queue<IEnumerator>();

		// for results that come later: a load, a connection, a purchase, a video's end
		internal static void NextFrame(Action callback)
		{
			nextFrame.Enqueue(callback);
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				endOfFrame.Enqueue(routine);
		}

		public static void RunFrame()
		{
			foreach (Component component in scene.ToArray().SelectMany(go => go.components.ToArray()).Where(c => !c.started))
			{
				component.started = true;
				component.Send("Start");
			}
			Queue<Action> thisFrame = nextFrame;
			nextFrame = new Queue<Action>();
			foreach (Action callback in thisFrame)
				callback();
			for (int count = endOfFrame.Count; count > 0; count--)
				Resume(endOfFrame.Dequeue());
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static string GetString(string key)
		{
			return prefs.TryGetValue(key, out object value) ? value as string ?? "" : "";
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static int GetInt(string key, int defaultValue)
		{
			return prefs.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; }
	}

	public static class Resources
	{
		/// <summary>
		/// Any file that matches is read from disk as a TextAsset on each call, whereas Unity
		/// returns the asset with its imported type.
		/// </summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			return file == null ? null : new TextAsset(File.ReadAllText(file));
		}
	}

	public static class Application
	{
		public static string productName { get; } = "Game";
		public static string dataPath { get; } = AppContext.BaseDirectory;
		// the stand-in device is an Android phone; only a test's own call makes it another
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer
	}

	public static class Screen
	{
		public static int width { get; } = 1280;
		public static int height { get; } = 720;
	}

	public enum TextureFormat
	{
		RGB24
	}

	public enum TextAnchor
	{
		LowerCenter
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Texture2D : Object
	{
		public int width { get; }
		public int height { get; }

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		public void ReadPixels(Rect source, int destX, int destY)
		{
			// the screen stand-in has no pixels: the texture keeps its size and stays blank
		}

		public void Apply()
		{
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log(transform.path + ".PlayOneShot(" + clip + ")");
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height)
		{
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip)
		{
		}
	}

	public class TextAreaAttribute : Attribute
	{
	}

	public class HideInInspectorAttribute : Attribute
	{
	}
}

// A stand-in for the Unity engine, which these machines lack: it runs this game's scripts as plain .NET.
// It holds only the members that the scripts and example/ call, under Unity's own names; no rendering,
// physics, input system or editor. Engine is the player's own side (the scene table, the frames), which
// Unity does without an API.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Unity also takes a component and keeps its object; here a component throws an invalid
		/// cast.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}

		// the components of type T on the live objects that are shown, in the order they were made
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.objects.Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Unlike Unity, no OnEnable or OnDisable is called.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		// Unity's log, never the screen
		public static void print(object message)
		{
			System.Console.Error.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		// the fixed frame step: game time moves by it each frame, and nothing waits in real time
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		// min included, max excluded
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Application
	{
		public static event System.Action quitting;

		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name);
		}

		/// <summary>
		/// Unity closes the player here; this stub only raises quitting and returns.
		/// </summary>
		public static void Quit()
		{
			if (quitting != null) quitting();
		}
	}

	public static class Engine
	{
		// each scene by name, as code that builds its objects: no scene files exist
		public static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static string activeScene = "", loading;
		static List<Routine> routines = new List<Routine>();
		static double now;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
		}

		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			now = 0;
			activeScene = "";
			loading = null;
		}

		// One frame: Start where it is due, FixedUpdate, Update, the coroutines that are due, OnGUI,
		// then the scene load asked for in it. True when it loaded a scene.
		public static bool Frame()
		{
			now += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (string method in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour behaviour in Behaviours()) Call(behaviour, method);
			// Coroutines of a hidden object go on running here; Unity stops them when the object
			// is deactivated.
			foreach (Routine routine in routines.ToList())
				if (routine.resumeAt <= now && Alive(routine.owner)) Step(routine);
			foreach (MonoBehaviour behaviour in Behaviours()) Call(behaviour, "OnGUI");

			string scene = loading;
			loading = null;
			if (scene != null)
				foreach (GameObject o in objects) o.destroyed |= !o.kept;
			objects.RemoveAll(o => o.destroyed);
			routines.RemoveAll(r => !Alive(r.owner));
			if (scene == null) return false;
			activeScene = scene;
			scenes[scene]();
			return true;
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		static bool Alive(Component component)
		{
			return !component.destroyed && !component.gameObject.destroyed;
		}

		internal static void Call(Component component, string method)
		{
			// An exception from a script stops the whole frame here; Unity logs it and goes on.
			MethodInfo m = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && Alive(component) && component.gameObject.activeInHierarchy)
				m.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine)
		{
			if (!routine.steps.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.resumeAt = now + (wait == null ? Time.deltaTime : wait.seconds);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b) : this(r, g, b, 1f)
		{
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1f, 1f, 1f); } }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public static class ColorUtility
	{
		// #RGB, #RGBA, #RRGGBB or #RRGGBBAA; anything else gives false and the empty colour
		public static bool TryParseHtmlString(string htmlString, out Color color)
		{
			color = new Color();
			// Unity also accepts colour names such as red; here they give false.
			if (htmlString == null || !htmlString.StartsWith("#")) return false;
			string hex = htmlString.Substring(1);
			if (hex.Length == 3 || hex.Length == 4) hex = string.Concat(hex.Select(c => new string(c, 2)));
			if (hex.Length == 6) hex += "FF";
			uint value;
			if (hex.Length != 8 || !uint.TryParse(hex, NumberStyles.AllowHexSpecifier, null, out value)) return false;
			color = new Color((value >> 24) / 255f, (value >> 16 & 255) / 255f, (value >> 8 & 255) / 255f, (value & 255) / 255f);
			return true;
		}
	}

	// a blank placeholder: nothing is drawn
	public class Texture : Object
	{
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string propertyName, Vector2 value)
		{
			offsets[propertyName] = value;
		}

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 value;
			offsets.TryGetValue(propertyName, out value);
			return value;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		// done at the end of the frame; asked several times in one frame, it happens once
		public static void LoadScene(string sceneName)
		{
			Engine.loading = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = Engine.activeScene };
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		UnityAction calls;

		public void AddListener(UnityAction call)
		{
			calls += call;
		}

		public void Invoke()
		{
			if (calls != null) calls();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public struct ColorBlock
	{
		public Color normalColor, highlightedColor, pressedColor, disabledColor;
	}

	public class Button : Component
	{
		public bool interactable = true;
		public ColorBlock colors = new ColorBlock { normalColor = Color.white };
		public UnityEvent onClick = new UnityEvent();

		// a click: it reaches the listeners only while the button is interactable and shown
		public void Press()
		{
			if (interactable && gameObject.activeInHierarchy) onClick.Invoke();
		}
	}
}

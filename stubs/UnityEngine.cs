// Stand-in for the Unity engine: the parts of UnityEngine that the game's scripts call,
// and Engine, the player's side, with which a host registers the scenes and runs the frames.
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
		public string name;

		public static void Destroy(Object obj)
		{
			// Removes a GameObject from the scene list at once and ignores a component; Unity also
			// destroys components and does so only after the current frame's updates.
			Engine.scene.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		bool active = true;
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>
		/// Never calls Awake or OnEnable; Unity calls Awake as the component is added, while here
		/// the first call a script gets is Start on the next Engine.Frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.Find(o => o.active && o.name == name);
		}

		/// <summary>
		/// Reaches the components even of an inactive object and stays silent when none has the
		/// method; Unity does not send messages to inactive objects and, by default, logs an error
		/// when no receiver is found.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
				Engine.Call(component, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
		}
	}

	public class ParticleSystem : Component {}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Mathf
	{
		public static int CeilToInt(float f)
		{
			return (int)Math.Ceiling(f);
		}
	}

	public static class Time
	{
		public static float timeSinceLevelLoad;
		public static float timeScale = 1;
		public static float deltaTime, unscaledDeltaTime;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Application
	{
		public static int loadedLevel;

		// loaded at the next frame
		public static void LoadLevel(int index)
		{
			Engine.nextLevel = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	// kept in a small file in the working directory, so that it outlives the game
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, int> Load()
		{
			if (!File.Exists(file))
				return new Dictionary<string, int>();
			return File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return Load().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static bool HasKey(string key)
		{
			return Load().ContainsKey(key);
		}

		public static void DeleteAll()
		{
			File.Delete(file);
		}
	}

	// the player: the host registers a scene builder per level index, holds keys and runs the frames
	public static class Engine
	{
		public static Action[] scenes;
		public static List<GameObject> scene = new List<GameObject>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool quit;
		internal static int nextLevel = -1;
		static List<KeyValuePair<float, IEnumerator>> routines = new List<KeyValuePair<float, IEnumerator>>();

		public static void Frame(float deltaTime)
		{
			if (nextLevel >= 0)
			{
				scene = new List<GameObject>();
				routines.Clear();
				Time.timeSinceLevelLoad = 0;
				Application.loadedLevel = nextLevel;
				nextLevel = -1;
				scenes[Application.loadedLevel]();
			}
			Time.unscaledDeltaTime = deltaTime;
			Time.deltaTime = deltaTime * Time.timeScale;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in Scripts())
				Call(script, "Update");
			foreach (KeyValuePair<float, IEnumerator> routine in routines.Where(r => r.Key <= Time.timeSinceLevelLoad).ToList())
			{
				routines.Remove(routine);
				Resume(routine.Value);
			}
			Time.timeSinceLevelLoad += deltaTime * Time.timeScale;
		}

		static List<MonoBehaviour> Scripts()
		{
			return scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
		}

		// runs the routine up to its next yield
		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add(new KeyValuePair<float, IEnumerator>(Time.timeSinceLevelLoad + (wait == null ? 0 : wait.seconds), routine));
			}
		}

		internal static void Call(Component component, string methodName)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke(component, null);
		}
	}
}

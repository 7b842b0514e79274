// Stands in for the Unity engine: scene objects, messages, frames of one second, coroutines, sound and saved preferences.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object { public string name; }

	public class GameObject : Object
	{
		public static List<GameObject> all = new List<GameObject>();
		public bool activeSelf = true;
		List<Component> components = new List<Component>();

		public GameObject(string name) { this.name = name; all.Add(this); }

		public void SetActive(bool value)
		{
			if (value != activeSelf)
				Debug.Log(name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			// Awake runs here even when the object is inactive, unlike Unity, which waits until
			// the object is activated.
			component.Call("Awake", null);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// A method that no component has is skipped silently here, unlike Unity's default, which
		/// logs an error when nothing receives the message.
		/// </summary>
		public void SendMessage(string method, object value = null)
		{
			foreach (Component component in components.ToArray())
				component.Call(method, value);
		}

		public static GameObject Find(string name) { return all.Find(g => g.activeSelf && g.name == name); }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal object Call(string method, object value)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try { return m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message); return null; }
		}
	}

	public class MonoBehaviour : Component
	{
		class Routine { public MonoBehaviour owner; public string name; public IEnumerator steps; public float wait; }
		static List<Routine> routines = new List<Routine>();

		public void StartCoroutine(IEnumerator steps) { Step(new Routine { owner = this, steps = steps }); }
		public void StartCoroutine(string method) { Step(new Routine { owner = this, name = method, steps = (IEnumerator)Call(method, null) }); }
		public void StopCoroutine(string method) { routines.RemoveAll(r => r.owner == this && r.name == method); }

		static void Step(Routine routine)
		{
			routines.Remove(routine);
			if (routine.steps.MoveNext())
			{
				routine.wait = Time.time + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
				routines.Add(routine);
			}
		}

		internal static void Frame()
		{
			Time.time += Time.deltaTime;
			foreach (GameObject g in GameObject.all.ToArray())
				if (g.activeSelf)
					g.SendMessage("Update");
			foreach (Routine routine in routines.ToArray())
				if (routine.wait <= Time.time && routines.Contains(routine))
					Step(routine);
		}
	}

	public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	/// <summary>
	/// Every frame lasts exactly one second here, unlike Unity, where deltaTime is measured each
	/// frame.
	/// </summary>
	public static class Time { public static float time, deltaTime = 1; }
	public enum RuntimePlatform { Android, IPhonePlayer, LinuxPlayer, OSXEditor, WindowsEditor }
	public static class Application { public static RuntimePlatform platform; }
	public struct Vector3 { }
	public class Collider : Component { }
	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }
	public static class AudioListener { public static bool pause; public static float volume = 1; }

	public class AudioSource : Component
	{
		public string clip;
		public bool loop;
		public void Play()
		{
			if (!AudioListener.pause && AudioListener.volume > 0)
				Debug.Log("sound " + clip + (loop ? " (loop)" : ""));
		}
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values = File.Exists(file) ? File.ReadLines(file).Where(l => l.Contains('=')).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out string saved) ? int.Parse(saved) : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.GetValueOrDefault(key, defaultValue); }
		public static void SetInt(string key, int value) { values[key] = value.ToString(); }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void Save() { File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value)); }
	}
}

// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): a plain replacement with only the
// members that the game's scripts call. Host.cs beside it plays Unity's player loop.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Destroy removes the object or component at once here, whereas Unity waits until the end
		/// of the current frame.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is GameObject go) {
				Host.objects.Remove(go);
			} else if (obj is Component c) {
				c.gameObject.components.Remove(c);
			}
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		public GameObject() {
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component {
			return (T)components.Find(c => c is T);
		}
		public void SetActive(bool value) {
			activeSelf = value;
		}
		/// <summary>
		/// A message with no receiver is silently ignored here; by default, Unity logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value) {
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour) {
					Host.call(c, methodName, value);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time) {
			Host.invoke(this, methodName, time, 0);
		}
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Host.invoke(this, methodName, time, repeatRate);
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float jarak = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
			if (jarak <= maxDistanceDelta || jarak == 0) {
				return target;
			}
			float f = maxDistanceDelta / jarak;
			return new Vector3(current.x + dx * f, current.y + dy * f, current.z + dz * f);
		}
	}

	public class Collider : Component {
	}

	public class Light : Behaviour {
	}

	public class Animator : Behaviour {
		public void SetTrigger(string name) {
			Debug.Log("Animator: trigger " + name);
		}
	}

	public class AudioSource : Behaviour {
		public void Play() {
			Debug.Log("AudioSource: play");
		}
	}

	public static class Time {
		/// <summary>
		/// Every frame takes a fixed 0.1 s here, whereas Unity measures each frame's real time.
		/// </summary>
		public static float deltaTime = 0.1f;
	}

	public static class Application {
		public static int loadedLevel;
		public static void LoadLevel(int index) {
			loadedLevel = index;
			Debug.Log("Application: level " + index + " loaded");
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> isi = new Dictionary<string, int>();
		public static int GetInt(string key) {
			return isi.TryGetValue(key, out int value) ? value : 0;
		}
		public static void SetInt(string key, int value) {
			isi[key] = value;
		}
		public static bool HasKey(string key) {
			return isi.ContainsKey(key);
		}
		/// <summary>
		/// Saves nothing to storage, unlike Unity, which writes the values to disk.
		/// </summary>
		public static void Save() {
		}
		public static void DeleteAll() {
			isi.Clear();
		}
	}

	public static class Random {
		static System.Random acak = new System.Random();
		public static int Range(int min, int max) {
			return acak.Next(min, max);
		}
	}

	public static class Debug {
		public static List<string> lines = new List<string>();
		public static void Log(object message) {
			lines.Add(message + "");
			Console.WriteLine(message);
		}
	}

	public enum KeyCode {
		Q,
		T
	}

	public static class Input {
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) {
			return down.Contains(key);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}
}

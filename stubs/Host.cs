// Stand-in for Unity's player loop, the host's part that the example and the tests share: frames
// (Start once before an object's first Update, then Update and OnGUI for active objects), the
// Invoke/InvokeRepeating timers fired by method name, and keys held down for one frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public static List<GameObject> objects = new List<GameObject>();
		static int ms;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static List<Timer> timers = new List<Timer>();
		class Timer {
			public MonoBehaviour script;
			public string method;
			public int due, repeat;
		}

		// A new, empty scene at time 0.
		public static void Reset() {
			objects.Clear();
			started.Clear();
			timers.Clear();
			Input.down.Clear();
			ms = 0;
		}

		public static void Press(KeyCode key) {
			Input.down.Add(key);
		}

		public static void Run(float seconds) {
			for (int end = ms + (int)Math.Round(seconds * 1000); ms < end;) {
				Frame();
			}
		}

		public static void Frame() {
			foreach (MonoBehaviour b in scripts()) {
				if (started.Add(b)) {
					call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in scripts()) {
				call(b, "Update");
			}
			foreach (MonoBehaviour b in scripts()) {
				call(b, "OnGUI");
			}
			Input.down.Clear();
			ms += (int)Math.Round(Time.deltaTime * 1000);
			foreach (Timer t in timers.ToArray()) {
				if (t.due > ms) {
					continue;
				}
				if (t.repeat > 0) {
					t.due += t.repeat;
				} else {
					timers.Remove(t);
				}
				if (objects.Contains(t.script.gameObject)) {
					call(t.script, t.method);
				}
			}
		}

		internal static void invoke(MonoBehaviour script, string method, float time, float repeatRate) {
			timers.Add(new Timer { script = script, method = method, due = ms + (int)Math.Round(time * 1000), repeat = (int)Math.Round(repeatRate * 1000) });
		}

		static List<MonoBehaviour> scripts() {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) {
				if (!go.activeSelf) {
					continue;
				}
				foreach (Component c in go.components) {
					if (c is MonoBehaviour b && b.enabled) {
						list.Add(b);
					}
				}
			}
			return list;
		}

		// Calls a script's method by name, public or not, with the argument if it takes one.
		internal static void call(object script, string method, object value = null) {
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) {
				try {
					m.Invoke(script, m.GetParameters().Length == 0 ? null : new object[] { value });
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
		}
	}
}

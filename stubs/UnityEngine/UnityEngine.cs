// A plain stand-in for the Unity engine, which cannot run here: what src/ calls, and a frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// This stub casts the object to GameObject, so destroying a component throws here; Unity
		/// removes only that component.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) => Engine.doomed[(GameObject)obj] = Time.time + t;
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			var o = original as GameObject;
			// The clone here is always active, while Unity's copy keeps the original's inactive
			// state.
			var g = new GameObject(o.name + "(Clone)") { tag = o.tag };
			foreach (var c in o.components.Where(c => c is not Transform)) {
				var k = (Component)c.MemberwiseClone();
				k.gameObject = g;
				g.components.Add(k);
			}
			g.transform.position = position;
			g.transform.rotation = rotation;
			return g as T;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool started;
		public Transform transform;
		internal List<Component> components = new();
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.activeSelf && g.name == name);
		public void SendMessage(string methodName, object value = null) {
			foreach (var b in components.OfType<MonoBehaviour>()) {
				var m = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// Here a method that no behaviour has is skipped silently, while Unity's
				// SendMessage by default logs an error when nothing receives it.
				m?.Invoke(b, m.GetParameters().Length > 0 ? new[] { value } : null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
	}

	public class MonoBehaviour : Component { public static void print(object message) => Console.Error.WriteLine(message); }

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = new(N.Quaternion.Identity);
		public Vector3 forward {
			get => rotation * Vector3.forward;
			set => rotation = new(N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(value.x, value.z), -MathF.Asin(value.y), 0));
		}
		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 forward => new(0, 0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	public struct Quaternion {
		N.Quaternion q;
		internal Quaternion(N.Quaternion q) => this.q = q;
		const float rad = MathF.PI / 180;
		public static Quaternion Euler(float x, float y, float z) => new(N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad));
		public static Quaternion operator *(Quaternion a, Quaternion b) => new(a.q * b.q);
		public static Vector3 operator *(Quaternion a, Vector3 v) {
			var r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), a.q);
			return new(r.X, r.Y, r.Z);
		}
	}

	public class Rigidbody : Component { public Vector3 velocity; }
	public class Collider : Component { }
	public class AnimationClip : Object { }
	/// <summary>
	/// Play does nothing in this stub; Unity starts the default clip.
	/// </summary>
	public class Animation : Component { public AnimationClip clip; public void Play() { } }
	public struct Ray { }
	public struct RaycastHit { }

	public static class Mathf {
		public static float Sqrt(float f) => MathF.Sqrt(f);
		public static float Abs(float f) => MathF.Abs(f);
	}

	public static class Random {
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	/// <summary>
	/// This stub uses a fixed step; Unity's deltaTime changes from frame to frame.
	/// </summary>
	public static class Time { public const float deltaTime = 0.02f; public static float time; }

	public static class Input {
		public static Dictionary<string, float> axes = new();
		public static HashSet<int> buttons = new();
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
		public static bool GetMouseButtonDown(int button) => buttons.Contains(button);
	}

	public static class Engine {
		public static List<GameObject> objects = new();
		internal static Dictionary<GameObject, float> doomed = new();
		static HashSet<(Collider, Collider)> touching = new();

		// Destroyed in this frame: touches nothing more.
		static bool Gone(Component c) => doomed.TryGetValue(c.gameObject, out var due) && due <= Time.time;

		public static void Step() {
			var active = objects.Where(g => g.activeSelf).ToArray();
			foreach (var g in active) {
				if (!g.started) g.SendMessage("Start");
				g.started = true;
				g.SendMessage("Update");
			}
			foreach (var r in active.SelectMany(g => g.components.OfType<Rigidbody>()))
				r.transform.position += r.velocity * Time.deltaTime;
			var colliders = active.SelectMany(g => g.components.OfType<Collider>()).ToArray();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++) {
					var (a, b) = (colliders[i], colliders[j]);
					var d = a.transform.position - b.transform.position;
					if (d.x * d.x + d.y * d.y + d.z * d.z >= 1)
						touching.Remove((a, b));
					else if (!Gone(a) && !Gone(b) && touching.Add((a, b))) {
						a.gameObject.SendMessage("OnTriggerEnter", b);
						b.gameObject.SendMessage("OnTriggerEnter", a);
					}
				}
			foreach (var e in doomed.Where(e => e.Value <= Time.time).ToArray()) {
				objects.Remove(e.Key);
				doomed.Remove(e.Key);
			}
			Time.time += Time.deltaTime;
			Input.axes.Clear();
			Input.buttons.Clear();
		}
	}
}

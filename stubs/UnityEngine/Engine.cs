// Stand-in for the Unity engine: its driver, which the real engine does not have. The host (the
// example or a test) calls it to run frames, move and press the mouse and report physics contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal const float fixedStep = 0.02f;
		internal static List<GameObject> objects = new List<GameObject>();
		static List<(Object obj, double at)> doomed = new List<(Object, double)>();
		static List<(MonoBehaviour owner, IEnumerator routine, int frame)> routines = new List<(MonoBehaviour, IEnumerator, int)>();
		static double time, fixedTime;
		static int frame;
		static Vector2 mouse;
		static GameObject hover;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// Destroys every object, clears PlayerPrefs and sets time and screen back.
		public static void Reset()
		{
			foreach (GameObject g in objects.ToList()) kill(g);
			doomed.Clear();
			routines.Clear();
			hover = null;
			PlayerPrefs.clear();
			time = fixedTime = frame = 0;
			Time.deltaTime = Time.fixedTime = 0;
			Time.timeScale = 1f;
			Screen.SetResolution(1024, 768, false);
		}

		public static void Frames(int n)
		{
			for (int i = 0; i < n; i++) Frame();
		}

		// One frame of 1/60 s: Start, FixedUpdate in 0.02 s steps (then the bodies move), Update,
		// coroutines, due destroys.
		public static void Frame()
		{
			frame++;
			foreach (MonoBehaviour m in scripts().Where(m => !m.started)) {
				m.started = true;
				call(m, "Start", null);
			}
			time += 1.0 / 60;
			Time.deltaTime = 1f / 60;
			while (fixedTime + fixedStep <= time + 1e-9) {
				fixedTime += fixedStep;
				Time.fixedTime = (float)fixedTime;
				foreach (MonoBehaviour m in scripts()) call(m, "FixedUpdate", null);
				foreach (Rigidbody body in objects.Where(g => g.activeInHierarchy).Select(g => g.rigidbody).Where(b => b).ToList())
					body.transform.position += body.velocity * fixedStep;
			}
			foreach (MonoBehaviour m in scripts()) call(m, "Update", null);
			foreach (var r in routines.ToList()) {
				if (r.frame == frame) continue;
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
				// A yielded WWW holds the routine until its reply is in; the frame waits for it, so that
				// a run gives the same result each time.
				if (r.routine.Current is WWW www) www.wait();
				if (!step(r.owner, r.routine)) routines.Remove(r);
			}
			foreach (var d in doomed.ToList())
				if (d.at <= time) {
					doomed.Remove(d);
					if (d.obj is GameObject g) kill(g);
				}
		}

		// The pointer in pixels, origin bottom-left: OnMouseExit and OnMouseEnter as it leaves and
		// enters the topmost GUITexture or GUIText under it; off the screen it is over nothing.
		public static void MouseMove(float x, float y)
		{
			mouse = new Vector2(x, y);
			GameObject over = x < 0 || y < 0 || x > Screen.width || y > Screen.height ? null : objects.Where(g => g.activeInHierarchy && hit(g)).OrderByDescending(g => g.transform.position.z).FirstOrDefault();
			if (over == hover) return;
			if (hover) hover.SendMessage("OnMouseExit");
			hover = over;
			if (over) over.SendMessage("OnMouseEnter");
		}

		public static void MouseDown()
		{
			MouseMove(mouse.x, mouse.y);
			if (hover) hover.SendMessage("OnMouseDown");
		}

		static bool hit(GameObject g)
		{
			GUITexture t = g.guiTexture;
			GUIText s = g.guiText;
			return (t && t.enabled && t.GetScreenRect().Contains(mouse)) || (s && s.enabled && s.GetScreenRect().Contains(mouse));
		}

		// A physics contact: OnCollisionEnter to both, each given the other, the other's velocity
		// relative to its own, and a normal pointing from the other to itself.
		public static void Collide(GameObject a, GameObject b)
		{
			if (!a || !b || (a.collider && !a.collider.enabled) || (b.collider && !b.collider.enabled)) return;
			Collision ca = collision(a, b), cb = collision(b, a);
			a.SendMessage("OnCollisionEnter", ca);
			b.SendMessage("OnCollisionEnter", cb);
		}

		static Collision collision(GameObject self, GameObject other)
		{
			Vector3 normal = (self.transform.position - other.transform.position).normalized;
			if (normal.magnitude == 0) normal = Vector3.up;
			Vector3 mine = self.rigidbody ? self.rigidbody.velocity : Vector3.zero;
			Vector3 theirs = other.rigidbody ? other.rigidbody.velocity : Vector3.zero;
			return new Collision {
				gameObject = other, transform = other.transform, collider = other.collider, rigidbody = other.rigidbody,
				relativeVelocity = theirs - mine,
				contacts = new[] { new ContactPoint { normal = normal, point = (self.transform.position + other.transform.position) / 2 } }
			};
		}

		static List<MonoBehaviour> scripts()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
				.Where(m => m.enabled && !m.destroyed).ToList();
		}

		internal static void doom(Object obj, float seconds)
		{
			if (obj) doomed.Add((obj, time + seconds));
		}

		static void kill(GameObject g)
		{
			foreach (Transform child in g.transform.children.ToList()) kill(child.gameObject);
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			objects.Remove(g);
		}

		// Awake on each script of an object active in the hierarchy that has not had it, and on its
		// children's.
		internal static void awake(GameObject g)
		{
			foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList()) awake(m);
			foreach (Transform child in g.transform.children.ToList())
				if (child.gameObject.activeInHierarchy) awake(child.gameObject);
		}

		internal static void awake(MonoBehaviour m)
		{
			if (m.awoken) return;
			m.awoken = true;
			call(m, "Awake", null);
		}

		internal static void startCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (step(owner, routine)) routines.Add((owner, routine, frame));
		}

		static bool step(MonoBehaviour owner, IEnumerator routine)
		{
			try {
				return routine.MoveNext();
			} catch (Exception e) {
				report(owner, e);
				return false;
			}
		}

		// A message found by name on the script's type, public or not; as in the engine, an
		// exception in a script is reported and the game goes on.
		internal static void call(MonoBehaviour m, string method, object value)
		{
			if (!methods.TryGetValue((m.GetType(), method), out MethodInfo mi))
				methods[(m.GetType(), method)] = mi = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (mi == null || m.destroyed) return;
			try {
				mi.Invoke(m, mi.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				report(m, e.InnerException);
			}
		}

		static void report(MonoBehaviour m, Exception e)
		{
			Console.Error.WriteLine("exception in " + m.GetType().Name + " on " + m.name + ": " + e.GetType().Name + ": " + e.Message);
		}
	}
}

// Stand-in for the Unity player loop (not rebuilt): the scene list that the host fills, the frame loop on a
// game clock, coroutines, input from the host, destroys and level loads at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wakeAt;
			public int frame;
			public bool endOfFrame;
		}

		/// <summary>
		/// Every frame adds exactly 0.02 s to the game clock, unlike the player's varying frame
		/// time; Wait(1) runs 50 frames.
		/// </summary>
		internal const float frameTime = 0.02f;
		internal static int frameCount;
		internal static double now { get { return frameCount * (double)frameTime; } }
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static List<string> log = new List<string>();
		internal static bool echo = true;
		internal static int pendingLevel = -1;
		internal static bool quit;
		static List<Routine> routines = new List<Routine>();
		static GameObject pressed;
		static bool pressPending, releasePending;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>The build's scene list: name and the builder that makes what the scene holds.</summary>
		public static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();

		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) Remove(go);
			destroyQueue.Clear();
			routines.Clear();
			log.Clear();
			PlayerPrefs.values.Clear();
			frameCount = 0;
			pendingLevel = -1;
			quit = false;
			pressed = null;
			pressPending = releasePending = false;
			Application.platform = RuntimePlatform.Android;
			Soomla.Store.StoreEvents.Clear();
			Facebook.FB.IsLoggedIn = false;
			GSSdk.instance = null;
		}

		internal static GameObject Find(string name)
		{
			foreach (GameObject go in objects)
			{
				if (go.name == name && go.activeInHierarchy) return go;
			}
			// A name with no active match gives a new empty object that joins the scene, where
			// Unity's GameObject.Find gives null.
			return new GameObject(name);
		}

		/// <summary>Any object of that name, active or not, without making a placeholder.</summary>
		internal static GameObject Lookup(string name)
		{
			return objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy) ?? objects.FirstOrDefault(go => go.name == name);
		}

		// Calls a method of any access on a behaviour; one that returns IEnumerator runs as a coroutine.
		internal static bool Call(MonoBehaviour target, string methodName, object value)
		{
			string key = target.GetType().FullName + "." + methodName;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = target.GetType(); t != null && method == null; t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == methodName && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
				}
				methods[key] = method;
			}
			if (method == null) return false;
			object result;
			try
			{
				result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			if (result is IEnumerator) target.StartCoroutine((IEnumerator)result);
			return true;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
		}

		static bool Step(Routine r)
		{
			if (!r.body.MoveNext()) return false;
			r.frame = frameCount;
			r.endOfFrame = r.body.Current is WaitForEndOfFrame;
			r.wakeAt = r.body.Current is WaitForSeconds ? now + ((WaitForSeconds)r.body.Current).seconds : now;
			return true;
		}

		static void Resume(bool endOfFrame)
		{
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner || !r.owner.gameObject.activeInHierarchy)
				{
					routines.Remove(r);
				}
				else if (r.endOfFrame == endOfFrame && (endOfFrame || (r.frame < frameCount && now >= r.wakeAt - 1e-6)))
				{
					if (!Step(r)) routines.Remove(r);
				}
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours(GameObject go)
		{
			return go.components.OfType<MonoBehaviour>().Where(b => b && b.enabled && go.activeInHierarchy).ToArray();
		}

		/// <summary>One frame: input, Start and Update, coroutines, then the end of the frame.</summary>
		public static void Frame() { Frame(null); }

		// Messages from buttons and the phone come after Start, as tk2d and the player deliver them in the frame.
		static void Frame(Action messages)
		{
			frameCount++;
			if (pressed && pressed.activeInHierarchy)
			{
				// The pressed object gets the mouse messages without any collider or hit test,
				// where Unity sends them only to a collider under the pointer.
				string message = pressPending ? "OnMouseDown" : releasePending ? "OnMouseUp" : "OnMouseDrag";
				foreach (MonoBehaviour b in Behaviours(pressed)) Call(b, message, null);
			}
			Input.buttonDown = pressPending;
			Input.buttonUp = releasePending;
			if (releasePending) pressed = null;
			pressPending = releasePending = false;

			MonoBehaviour[] all = objects.ToArray().SelectMany(Behaviours).ToArray();
			foreach (MonoBehaviour b in all)
			{
				if (!b.started && b && b.enabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
			if (messages != null) messages();
			foreach (MonoBehaviour b in all)
			{
				if (b.started && b && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update", null);
			}
			Resume(false);
			Resume(true);
			Input.keyDown = KeyCode.None;
			Input.buttonDown = Input.buttonUp = false;

			foreach (Object o in destroyQueue.ToArray()) Remove(o);
			destroyQueue.Clear();
			if (pendingLevel >= 0) Load();
		}

		static void Remove(Object o)
		{
			if (o.destroyed) return;
			o.destroyed = true;
			if (o is Component)
			{
				((Component)o).gameObject.components.Remove((Component)o);
				return;
			}
			if (!(o is GameObject)) return;
			GameObject go = (GameObject)o;
			foreach (Component c in go.components) c.destroyed = true;
			objects.Remove(go);
			foreach (GameObject child in objects.Where(c => ReferenceEquals(c.transform.parent, go.transform)).ToArray()) Remove(child);
		}

		static void Load()
		{
			int index = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.keep && go.transform.parent == null) Remove(go);
			}
			Application.loadedLevelName = scenes[index].Key;
			Debug.Log("[scene] " + index + " " + scenes[index].Key);
			scenes[index].Value();
		}

		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / frameTime); i > 0 && !quit; i--) Frame();
		}

		public static void LoadFirstScene()
		{
			pendingLevel = 0;
			Load();
		}

		public static void Press(GameObject go)
		{
			pressed = go;
			Input.pointer = Camera.main.WorldToScreenPoint(go.transform.position);
			pressPending = true;
			Frame();
		}

		public static void MoveTo(Vector3 world)
		{
			Input.pointer = Camera.main.WorldToScreenPoint(world);
			Frame();
		}

		public static void Release()
		{
			releasePending = true;
			Frame();
		}

		public static void Key(KeyCode key)
		{
			Input.keyDown = key;
			Frame();
		}

		/// <summary>A tap on a tk2dButton: an enabled button of an active object sends its message.</summary>
		public static void Tap(string name)
		{
			Frame(delegate
			{
				GameObject go = Lookup(name);
				tk2dButton button = go == null ? null : go.components.OfType<tk2dButton>().FirstOrDefault();
				if (button && button.enabled && go.activeInHierarchy && button.targetObject)
				{
					button.targetObject.SendMessage(button.messageName);
				}
				else
				{
					Debug.Log("[tap] " + name + " ignored");
				}
			});
		}

		/// <summary>What the phone's native side does: UnitySendMessage to an object.</summary>
		public static void Send(string name, string message)
		{
			Frame(delegate { Lookup(name).SendMessage(message); });
		}
	}
}

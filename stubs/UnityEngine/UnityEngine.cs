// A plain stand-in for the Unity engine, not the engine itself: only the members that the scripts,
// the example and the tests call, behaving as the scripts expect of the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public override string ToString()
		{
			return string.Format("({0}, {1}, {2}, {3})", x, y, z, w);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center
		{
			get { return new Vector2(x + width / 2, y + height / 2); }
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Keyframe
	{
		public float time;
		public float value;

		public Keyframe(float time, float value)
		{
			this.time = time;
			this.value = value;
		}
	}

	public static class Mathf
	{
		public static float Min(float a, float b)
		{
			return a < b ? a : b;
		}

		public static float Max(float a, float b)
		{
			return a > b ? a : b;
		}

		/// <summary>
		/// t is clamped to 0..1, so the result never passes a or b.
		/// </summary>
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Max(0, Min(1, t));
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Sprite
	{
	}

	public static class Resources
	{
		/// <summary>
		/// Finds a file named path, with any extension, in the Resources folder beside the running
		/// program; null where there is none.
		/// </summary>
		public static T Load<T>(string path) where T : class, new()
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (Directory.Exists(folder) && Directory.GetFiles(folder, path + ".*").Length > 0)
				return new T();
			return null;
		}
	}

	/// <summary>
	/// Linear between keys, held at the end values past the first and last key.
	/// </summary>
	public class AnimationCurve
	{
		private Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		public float Evaluate(float time)
		{
			for (int i = 0; i < keys.Length; i++)
			{
				if (time <= keys[i].time)
				{
					if (i == 0)
						return keys[0].value;
					Keyframe a = keys[i - 1];
					return Mathf.Lerp(a.value, keys[i].value, (time - a.time) / (keys[i].time - a.time));
				}
			}
			return keys[keys.Length - 1].value;
		}
	}

	/// <summary>
	/// Every object here is a UI object, so its transform is a RectTransform.
	/// </summary>
	public class GameObject
	{
		private List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject()
		{
			AddComponent<RectTransform>();
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		/// <summary>
		/// An inactive object that is set active runs OnEnable on its behaviours.
		/// </summary>
		public void SetActive(bool value)
		{
			bool enabling = value && !active;
			active = value;
			if (enabling)
			{
				foreach (Component component in components.ToArray())
					component.Send("OnEnable");
			}
		}

		/// <summary>
		/// A behaviour added to an active object runs OnEnable at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
				MonoBehaviour.live.Add(component as MonoBehaviour);
			if (active)
				component.Send("OnEnable");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
					return (T)component;
			}
			return null;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// The engine finds its messages by name, private ones too.
		/// </summary>
		internal void Send(string message)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Transform parent;

		/// <summary>
		/// Adds the local positions up the parent chain; there is no rotation or scale here.
		/// </summary>
		public Vector3 TransformPoint(Vector3 position)
		{
			for (Transform t = this; t != null; t = t.parent)
				position += t.localPosition;
			return position;
		}
	}

	public class RectTransform : Transform
	{
		public Rect rect;
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1;
	}

	public class Coroutine
	{
	}

	public class MonoBehaviour : Component
	{
		internal static List<MonoBehaviour> live = new List<MonoBehaviour>();
		internal static List<IEnumerator> routines = new List<IEnumerator>();
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield at once; each frame then moves it to the next.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add(routine);
			return new Coroutine();
		}
	}

	/// <summary>
	/// Not Unity's: the stand-in's own calls, by which a program plays the host's part.
	/// </summary>
	public static class Host
	{
		/// <summary>
		/// Not Unity's: one frame. Sets Time.deltaTime, runs Start once and then Update on the
		/// behaviours of active objects, then moves each running coroutine on to its next yield.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour behaviour in MonoBehaviour.live.ToArray())
			{
				if (!behaviour.gameObject.activeSelf)
					continue;
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Send("Start");
				}
				behaviour.Send("Update");
			}
			foreach (IEnumerator routine in MonoBehaviour.routines.ToArray())
			{
				if (!routine.MoveNext())
					MonoBehaviour.routines.Remove(routine);
			}
		}

		/// <summary>
		/// Not Unity's: sets a serialized field, private ones too, as a scene or the inspector
		/// does, then runs the component's OnValidate as the editor does.
		/// </summary>
		public static void SetSerialized(MonoBehaviour target, string field, object value)
		{
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
			target.Send("OnValidate");
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = new Color(1, 1, 1, 1);

		/// <summary>
		/// Nothing is drawn by the stand-in, so there is nothing to build again.
		/// </summary>
		public void SetVerticesDirty()
		{
		}
	}

	public class Text : Graphic
	{
	}

	public class ScrollRect : MonoBehaviour
	{
		public float verticalNormalizedPosition;
	}
}

// Stand-in for the Unity engine (the engine is not rebuilt here): its objects, components and
// script messages, and the frame loop that plays a scene. Only the members that src/ calls, plus
// the Engine class, through which the host (the example and the tests) plays a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		internal double destroyAt = -1;

		/// <summary>True only while the object exists and is not destroyed.</summary>
		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>Removes the object at the end of the frame in which the delay has passed.</summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			obj.destroyAt = Engine.time + t;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Gives each public field of a serializable class type a fresh instance, as the engine's
		/// serializer does.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type type = field.FieldType;
				if (type.IsClass && type != typeof(string) && !type.IsArray && !typeof(Object).IsAssignableFrom(type)
					&& type.IsDefined(typeof(SerializableAttribute), false) && field.GetValue(component) == null)
				{
					field.SetValue(component, Activator.CreateInstance(type));
				}
			}
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		/// <summary>Finds active objects only.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object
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

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Call { owner = this, method = methodName, due = Engine.time + time, rate = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Call { owner = this, method = methodName, due = Engine.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(c => c.owner == this && c.method == methodName);
		}

		/// <summary>Runs the routine to its first yield at once; the rest resumes in later frames.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Call { owner = this, routine = routine });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void LookAt(Transform target)
		{
			Vector3 direction = target.position - position;
			if (direction.sqrMagnitude > 0f)
			{
				rotation = Quaternion.LookRotation(direction, Vector3.up);
			}
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class Collision
	{
		public GameObject other;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation
	{
	}

	/// <summary>
	/// The host's side of the engine: the scene's objects, the clock, and the frame loop.
	/// </summary>
	public static class Engine
	{
		public const float frameTime = 1f / 50f;

		/// <summary>An Invoke, an InvokeRepeating or a coroutine waiting for its time.</summary>
		internal class Call
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public double rate;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Call> invokes = new List<Call>();
		static readonly List<Call> coroutines = new List<Call>();
		internal static double time;
		static int frame;

		/// <summary>What the last GUI pass drew, in order.</summary>
		public static readonly List<Drawing> drawn = new List<Drawing>();

		/// <summary>The errors the scripts threw; each is printed, and the frame goes on.</summary>
		public static readonly List<Exception> errors = new List<Exception>();

		internal static Vector2? click;

		public static IReadOnlyList<GameObject> Objects
		{
			get { return objects; }
		}

		/// <summary>A click at a screen point, taken by the next GUI pass.</summary>
		public static void Click(float x, float y)
		{
			click = new Vector2(x, y);
		}

		/// <summary>The key goes down in the next frame.</summary>
		public static void Press(KeyCode key)
		{
			Input.pressed.Add(key);
		}

		/// <summary>The bullet touches the object: each of its scripts gets OnCollisionEnter.</summary>
		public static void Touch(GameObject bullet, GameObject target)
		{
			foreach (MonoBehaviour script in Scripts(target))
			{
				Send(script, "OnCollisionEnter", new Collision { other = bullet });
			}
		}

		public static void Step()
		{
			frame++;
			time += Time.deltaTime;
			Input.down.UnionWith(Input.pressed);
			Input.pressed.Clear();
			foreach (MonoBehaviour script in ActiveScripts().FindAll(s => !s.started))
			{
				script.started = true;
				Send(script, "Start");
			}
			SendActive("Update");
			RunDue();
			foreach (GameObject o in objects.FindAll(o => o.activeSelf))
			{
				o.GetComponent<Animation>()?.Advance(Time.deltaTime);
			}
			drawn.Clear();
			SendActive("OnGUI");
			click = null;
			Input.down.Clear();
			foreach (GameObject o in objects.FindAll(o => o.destroyAt >= 0 && o.destroyAt <= time + 1e-6))
			{
				Remove(o);
			}
		}

		/// <summary>Removes every object of the scene, with its invokes and coroutines.</summary>
		public static void Clear()
		{
			foreach (GameObject o in objects.ToArray())
			{
				Remove(o);
			}
		}

		/// <summary>Clears the scene, the clock, the input and the preferences read so far.</summary>
		public static void Reset()
		{
			Clear();
			time = 0;
			frame = 0;
			Time.timeScale = 1f;
			Screen.width = 800;
			Screen.height = 480;
			click = null;
			Input.pressed.Clear();
			drawn.Clear();
			errors.Clear();
			PlayerPrefs.Forget();
			Random.Seed();
			Application.requestedLevel = null;
			Application.quitting = false;
		}

		internal static void Resume(Call call)
		{
			coroutines.Remove(call);
			bool more;
			try
			{
				more = call.routine.MoveNext();
			}
			catch (Exception e)
			{
				Fail(e);
				return;
			}
			if (more)
			{
				WaitForSeconds wait = call.routine.Current as WaitForSeconds;
				call.due = time + (wait == null ? 0 : wait.seconds);
				call.frame = frame;
				coroutines.Add(call);
			}
		}

		internal static void Draw(string kind, Rect rect, Texture texture)
		{
			drawn.Add(new Drawing { kind = kind, rect = rect, texture = texture ? texture.name : "-" });
		}

		static void RunDue()
		{
			for (Call call; (call = invokes.Find(c => c.due <= time + 1e-6)) != null;)
			{
				if (call.rate < 0)
				{
					invokes.Remove(call);
				}
				else
				{
					call.due += call.rate;
				}
				Send(call.owner, call.method);
			}
			foreach (Call call in coroutines.FindAll(c => c.frame < frame && c.due <= time + 1e-6))
			{
				Resume(call);
			}
		}

		static void Remove(GameObject o)
		{
			o.destroyed = true;
			objects.Remove(o);
			invokes.RemoveAll(c => c.owner.gameObject == o);
			coroutines.RemoveAll(c => c.owner.gameObject == o);
		}

		static IEnumerable<MonoBehaviour> Scripts(GameObject o)
		{
			return o.components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c);
		}

		static List<MonoBehaviour> ActiveScripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects.FindAll(o => o.activeSelf))
			{
				scripts.AddRange(Scripts(o));
			}
			return scripts;
		}

		/// <summary>Sends the message to each started script whose object is still active.</summary>
		static void SendActive(string message)
		{
			foreach (MonoBehaviour script in ActiveScripts())
			{
				if (script.started && script.gameObject.activeSelf)
				{
					Send(script, message);
				}
			}
		}

		/// <summary>Calls a script's message by name, as the engine does, if the script has it.</summary>
		static void Send(MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null || method.GetParameters().Length != args.Length)
			{
				return;
			}
			try
			{
				method.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Fail(e.InnerException);
			}
		}

		static void Fail(Exception e)
		{
			errors.Add(e);
			Console.Error.WriteLine(e);
		}
	}

	/// <summary>A button or texture that a GUI pass drew.</summary>
	public class Drawing
	{
		public string kind;
		public Rect rect;
		public string texture;

		public override string ToString()
		{
			return kind + " " + rect + " " + texture;
		}
	}
}

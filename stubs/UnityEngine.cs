// Stand-in for the Unity engine, the host program of the scripts in src/: it is not Unity, only the
// few UnityEngine types and members that src/ and example/ call, with UnityEngine.UI.Text. Player
// plays the part of the Unity player: the scenes in build order, the frames, Invoke and scene loads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
	}

	public class Collider : Component { }

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string methodName, float time) => Player.Invoke(this, methodName, time);

		public static void print(object message) => Console.WriteLine(message);
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; } = new Transform();
		internal readonly List<Component> components = new List<Component>();

		/// <summary>A new object belongs to the loaded scene, as in Unity.</summary>
		public GameObject(string name)
		{
			this.name = name;
			Player.objects.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(N.Quaternion.Identity);

		/// <summary>Turns by Euler angles in degrees about the object's own axes.</summary>
		public void Rotate(Vector3 eulers)
		{
			const float degrees = MathF.PI / 180;
			rotation = new Quaternion(rotation.numerics * N.Quaternion.CreateFromYawPitchRoll(eulers.y * degrees, eulers.x * degrees, eulers.z * degrees));
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }

		internal N.Vector3 numerics => new N.Vector3(x, y, z);

		public static Vector3 right => new Vector3(1, 0, 0);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.numerics - b.numerics);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.numerics * d);

		public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a.numerics, b.numerics);

		/// <summary>Moves current toward target by at most maxDistanceDelta, never past it.</summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var distance = Distance(current, target);
			return distance <= maxDistanceDelta ? target : new Vector3(current.numerics + (target.numerics - current.numerics) * (maxDistanceDelta / distance));
		}

		public override string ToString() => string.Create(CultureInfo.InvariantCulture, $"({x:F2}, {y:F2}, {z:F2})");
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		internal Quaternion(N.Quaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		internal N.Quaternion numerics => new N.Quaternion(x, y, z, w);

		/// <summary>The rotation whose forward (Z) axis points along forward, with Y kept up.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			var f = N.Vector3.Normalize(forward.numerics);
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(f.X, f.Z), -MathF.Asin(f.Y), 0));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.numerics, b.numerics, Math.Clamp(t, 0, 1)));

		public override string ToString() => string.Create(CultureInfo.InvariantCulture, $"({x:F5}, {y:F5}, {z:F5}, {w:F5})");
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>The frame's step times timeScale, as it stood when the frame began.</summary>
		public static float deltaTime { get; internal set; }
	}

	/// <summary>Integer prefs, 0 for a missing key, kept in a plain file in the working directory.</summary>
	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static readonly Dictionary<string, int> values = File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			if (values.TryGetValue(key, out var old) && old == value)
				return;
			values[key] = value;
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(int index) => Player.pending = index;

		public static void LoadLevel(string name) => Player.pending = Player.scenes.FindIndex(scene => scene.name == name);

		public static void OpenURL(string url) => Console.WriteLine("open URL " + url);

		public static void Quit()
		{
			Console.WriteLine("quit");
			Player.quit = true;
		}
	}

	/// <summary>
	/// The player loop. A frame starts the scripts of shown objects that have not started, then
	/// updates the scripts of shown objects, then runs the Invokes that are due in scaled time, none
	/// while timeScale is 0, then loads the scene that LoadLevel asked for.
	/// </summary>
	public static class Player
	{
		public const float step = 0.02f;
		internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		/// <summary>The loaded scene's objects, in the order they were made.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(MonoBehaviour target, MethodInfo method, double due)> invokes = new List<(MonoBehaviour, MethodInfo, double)>();
		static double clock;
		internal static int pending = -1;

		public static bool quit { get; internal set; }

		/// <summary>Registers the next scene in build order; build makes its objects.</summary>
		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		/// <summary>Loads scene 0.</summary>
		public static void Start() => Load(0);

		public static void Frame()
		{
			Time.deltaTime = step * Time.timeScale;
			clock += Time.deltaTime;
			foreach (var script in Scripts())
				if (!script.started && script.gameObject.activeSelf)
				{
					script.started = true;
					Call(script, "Start");
				}
			foreach (var script in Scripts())
				if (script.started && script.gameObject.activeSelf)
					Call(script, "Update");
			while (Time.timeScale > 0)
			{
				var call = invokes.Where(i => i.due <= clock).OrderBy(i => i.due).FirstOrDefault();
				if (call.target == null)
					break;
				invokes.Remove(call);
				call.method.Invoke(call.target, null);
			}
			if (pending >= 0)
				Load(pending);
		}

		internal static void Invoke(MonoBehaviour target, string methodName, float time)
		{
			var method = Method(target, methodName);
			if (method == null)
				Console.WriteLine($"Trying to Invoke method: {target.GetType().Name}.{methodName} couldn't be called.");
			else
				invokes.Add((target, method, clock + time));
		}

		static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

		static MethodInfo Method(MonoBehaviour script, string name) =>
			script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);

		static void Call(MonoBehaviour script, string name) => Method(script, name)?.Invoke(script, null);

		static void Load(int index)
		{
			pending = -1;
			objects.Clear();
			invokes.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].name;
			Console.WriteLine($"load scene {index} {scenes[index].name}");
			scenes[index].build();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}

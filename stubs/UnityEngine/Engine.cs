// Plain stand-in for the Unity engine: the host's side (build list, scene loads, the frame) and the static services.
using System.Globalization;

namespace UnityEngine {

	public static class Engine {
		//Set by the host: the build list and what builds a scene's objects
		public static string[] levels;
		public static Action<string> build;
		internal static readonly List<GameObject> pending = new();
		static readonly HashSet<MonoBehaviour> started = new();
		static HashSet<(Collider2D, Collider2D)> touching = new();

		//The scene's objects go, the time restarts and the host builds the new scene
		public static void Load(string scene) {
			Gone(GameObject.all.ToList());
			started.Clear();
			pending.Clear();
			touching.Clear();
			Application.loadedLevelName = scene;
			Application.next = null;
			Time.frames = 0;
			Random.rng = new(1);
			build(scene);
		}

		//One frame in the engine's order: Start, contacts, Update, destroys, a level load
		public static void Frame() {
			Time.frames++;
			var live = GameObject.Live.ToList();
			var scripts = live.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var s in scripts) if (started.Add(s)) s.Call("Start", null);
			Contacts(live.SelectMany(g => g.components.OfType<Collider2D>()).ToList());
			foreach (var s in scripts) s.Call("Update", null);
			Gone(pending.SelectMany(g => g.Tree()).ToList());
			pending.Clear();
			Input.key = null;
			if (Application.next != null) Load(Application.next);
		}

		static void Gone(List<GameObject> objects) {
			foreach (var g in objects) {
				g.destroyed = true;
				foreach (var c in g.components) c.destroyed = true;
				GameObject.all.Remove(g);
			}
		}

		//Overlapping boxes: a trigger gets stay every frame, solid pairs get enter once when the contact begins
		static void Contacts(List<Collider2D> cs) {
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < cs.Count; i++) for (int j = i + 1; j < cs.Count; j++) {
				Collider2D a = cs[i], b = cs[j];
				if (ReferenceEquals(a.gameObject, b.gameObject) || !a.Overlaps(b)) continue;
				if (a.isTrigger || b.isTrigger) {
					a.gameObject.SendMessage("OnTriggerStay2D", b);
					b.gameObject.SendMessage("OnTriggerStay2D", a);
				} else if (now.Add((a, b)) && !touching.Contains((a, b))) {
					a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
					b.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
				}
			}
			touching = now;
		}
	}

	public static class Application {
		public static string loadedLevelName;
		internal static string next;

		//Through the host's build list; the load happens at the end of the frame
		public static void LoadLevel(int index) => LoadLevel(Engine.levels[index]);
		public static void LoadLevel(string name) => next = name;
	}

	public static class Time {
		internal static int frames;
		public static float deltaTime => 1f / 60;
		public static float timeSinceLevelLoad => frames * deltaTime;
	}

	public static class Input {
		//Set by the host; a key is down for one frame
		public static Vector3 mousePosition;
		public static bool mouseButton;
		public static string key;

		public static bool GetMouseButton(int button) => mouseButton;
		public static bool GetKeyDown(string name) => key == name;
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random {
		//Seeded at each load, so a run repeats
		internal static System.Random rng;
		public static int Range(int min, int max) => rng.Next(min, max);
	}

	public static class Mathf {
		public static float Floor(float f) => MathF.Floor(f);
	}

	//Values kept in a file that the host names; Save writes it, the next run reads it back
	public static class PlayerPrefs {
		static string path;
		static Dictionary<string, float> values = new();

		public static void Open(string file) {
			path = file;
			values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture)) : new();
		}

		public static bool HasKey(string key) => values.ContainsKey(key);
		public static float GetFloat(string key) => values.GetValueOrDefault(key);
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void Save() => File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value.ToString(CultureInfo.InvariantCulture)));
	}
}

// Plain stand-in for the Unity engine: objects, components, the scene and Instantiate/Destroy.
using System.Reflection;

#pragma warning disable 660, 661
namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		//A destroyed object compares equal to null, as in the engine
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
		public static bool operator !=(Object a, Object b) => !(a == b);

		//Copies the object with its children and components; fields that point into the original point into the copy
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<Object, Object>();
			foreach (var g in ((GameObject)original).Tree()) {
				var copy = (GameObject)g.MemberwiseClone();
				copy.components = g.components.Select(c => (Component)c.MemberwiseClone()).ToList();
				map[g] = copy;
				for (int i = 0; i < g.components.Count; i++) map[g.components[i]] = copy.components[i];
				GameObject.all.Add(copy);
			}
			foreach (var o in map.Values)
				for (var t = o.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(o) is Object v && map.TryGetValue(v, out var to)) f.SetValue(o, to);
			var root = (GameObject)map[original];
			root.name += "(Clone)";
			root.isPrefab = false;
			root.transform.position = position;
			root.transform.rotation = rotation;
			return root;
		}

		//Taken out of the scene, with its children, at the end of the frame
		public static void Destroy(Object obj) => Engine.pending.Add((GameObject)obj);

		public static T[] FindObjectsOfType<T>() where T : Object => GameObject.Live.SelectMany(g => g.components.OfType<T>()).ToArray();
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> all = new();
		internal List<Component> components = new();
		public string tag = "Untagged";
		public Transform transform;
		//A prefab stays out of the scene; its copies are in it
		public bool isPrefab;

		public GameObject(string name) {
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) => Live.FirstOrDefault(g => g.name == name);
		public static GameObject FindWithTag(string tag) => Live.FirstOrDefault(g => g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Live.Where(g => g.tag == tag).ToArray();

		//Calls the method, public or private, on each script of the object
		public void SendMessage(string methodName, object value = null) {
			foreach (var s in components.OfType<MonoBehaviour>().ToList()) s.Call(methodName, value);
		}

		internal static IEnumerable<GameObject> Live => all.Where(g => !g.destroyed && !g.transform.Root().gameObject.isPrefab);
		internal List<GameObject> Tree() => all.Where(g => g.transform.Under(transform)).ToList();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal void Call(string method, object arg) {
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				//As in the engine, a script's exception is printed and the frame goes on
				Console.WriteLine(e.InnerException);
			}
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Quaternion rotation;
		Vector3 local;

		//World position: a child follows its parent
		public Vector3 position {
			get => parent is null ? local : parent.position + local;
			set => local = parent is null ? value : value - parent.position;
		}

		public void Translate(Vector3 by) => position += by;

		internal Transform Root() => parent is null ? this : parent.Root();
		internal bool Under(Transform t) => ReferenceEquals(this, t) || parent is not null && parent.Under(t);
	}
}

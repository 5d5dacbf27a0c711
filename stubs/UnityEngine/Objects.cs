// Stand-in for Unity's objects: named game objects holding components. As in Unity, a missing or
// destroyed object is false in if(x), and DontDestroyOnLoad keeps one through plain scene loads.
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		internal bool kept;

		public static void DontDestroyOnLoad(Object target) {
			target.kept = true;
		}

		public static implicit operator bool(Object o) {
			return (object)o != null && !o.destroyed;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.live.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.Find(c => c is T) as T;
		}

		public static GameObject Find(string name) {
			return Engine.live.Find(o => o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class Transform : Component {
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}
}

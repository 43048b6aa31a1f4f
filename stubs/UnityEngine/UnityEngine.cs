// Stand-in for the Unity engine: the part of its API that src/test.cs and the example call,
// written from those callers. It is not the engine.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Component {
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component {
	}

	public class GameObject {
		public string name;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component> ();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		// Null where the object has no such component, as in the engine.
		public T GetComponent<T>() where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		// The object's own components first, then each descendant's in depth-first hierarchy order.
		// Inactive objects and what lies below them are left out unless includeInactive is true.
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component {
			List<T> found = new List<T> ();
			Collect (found, includeInactive);
			return found.ToArray ();
		}

		private void Collect<T>(List<T> found, bool includeInactive) where T : Component {
			if (!includeInactive && !activeSelf)
				return;
			found.AddRange (components.OfType<T> ());
			foreach (Transform child in transform.children)
				child.gameObject.Collect (found, includeInactive);
		}
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform> ();

		// Setting the parent puts this transform last among the parent's children.
		public Transform parent {
			set { value.children.Add (this); }
		}
	}

	public class Material {
		public string name;

		public Material(string name) {
			this.name = name;
		}
	}

	public class Renderer : Component {
		private Material[] slots = new Material[1];

		// A copy both ways: an edit of the returned array takes effect only once it is assigned back.
		public Material[] materials {
			get { return (Material[])slots.Clone (); }
			set { slots = (Material[])value.Clone (); }
		}

		// Replaces slot 0.
		public Material material {
			set { slots[0] = value; }
		}
	}

	public static class Time {
		// Seconds since the last frame, set by whatever drives the frames.
		public static float deltaTime { get; set; }
	}
}

namespace UnityEngine.UI {
	// test.cs imports this namespace and uses nothing of it; this type only makes the namespace exist.
	internal static class Namespace {
	}
}

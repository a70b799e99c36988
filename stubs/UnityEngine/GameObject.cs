// Stand-in for the Unity engine: GameObject, a named, tagged holder of components in the scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene = !Player.buildingPrefab;
		internal bool keepOnLoad;
		bool active = true;

		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws for a tag not defined
		/// in the project.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }
		internal GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, new Type[0]) { }
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			Type transformType = components.FirstOrDefault(t => typeof(Transform).IsAssignableFrom(t)) ?? typeof(Transform);
			transform = (Transform)Player.Attach(this, transformType);
			if (inScene) Player.objects.Add(this);
			foreach (Type type in components) if (type != transformType) AddComponent(type);
		}

		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && inScene && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			List<GameObject> tree = Player.Tree(this).Where(g => g.activeInHierarchy || value).ToList();
			if (!value)
			{
				List<GameObject> was = tree.Where(g => g.activeInHierarchy).ToList();
				active = false;
				foreach (GameObject g in was) Player.Deactivated(g);
			}
			else
			{
				active = true;
				foreach (GameObject g in tree) if (g.activeInHierarchy) Player.Activated(g);
			}
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		internal Component AddComponent(Type type) { return Player.Attach(this, type); }

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		internal Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Player.InChildren(this, typeof(T), includeInactive).Cast<T>().ToArray(); }

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToList())
				if (c is MonoBehaviour && !c.destroyed) received |= Player.Call(c, methodName, value);
			if (!received)
				Debug.LogError("SendMessage has no receiver on " + name);
		}

		public static GameObject Find(string name) { return Player.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Player.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray(); }
	}
}

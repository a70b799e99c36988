// Stand-in for the Unity engine: the player loop. It keeps the scene, calls the scripts' messages in Unity's order,
// runs coroutines and Invoke timers, destroys objects at the end of the frame and copies objects for Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class WaitForSeconds { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForEndOfFrame { }
	public sealed class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal object wait;
		internal double resumeAt;
		internal int frame;
		internal bool done;
	}

	internal static class Player
	{
		internal class Timer { public MonoBehaviour owner; public string method; public double due; }

		internal static bool buildingPrefab;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Timer> invokes = new List<Timer>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<KeyValuePair<Object, double>> pendingDestroy = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static double fixedTime;
		const double Epsilon = 1e-5;

		internal static void Reset()
		{
			foreach (GameObject g in objects.ToList()) if (!g.destroyed && g.transform.parent == null) DestroyNow(g);
			objects.Clear(); invokes.Clear(); coroutines.Clear(); pendingDestroy.Clear();
			fixedTime = 0;
		}

		internal static void Step(float deltaTime)
		{
			Time.frameCount++;
			Time.timeAsDouble += deltaTime;
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour b in Live())
				if (!b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start", null); }
			while (fixedTime + Time.fixedDeltaTime <= Time.timeAsDouble + Epsilon)
			{
				fixedTime += Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				Physics.Simulate(Time.fixedDeltaTime);
				Time.deltaTime = deltaTime;
			}
			Broadcast("Update");
			foreach (Coroutine c in coroutines.ToList())
				if (!(c.wait is WaitForEndOfFrame) && Ready(c)) Advance(c);
			foreach (Timer t in invokes.Where(t => t.due <= Time.timeAsDouble + Epsilon).ToList())
				if (invokes.Remove(t) && t.owner) Invoke(t.owner, t.method, null, true);
			Animator.UpdateIK();
			Broadcast("LateUpdate");
			GUI.BeginPass();
			Broadcast("OnGUI");
			GUI.EndPass();
			Camera.Render();
			foreach (Coroutine c in coroutines.ToList()) if (c.wait is WaitForEndOfFrame && !c.done) Advance(c);
			coroutines.RemoveAll(c => c.done);
			foreach (var p in pendingDestroy.Where(p => p.Value <= Time.timeAsDouble + Epsilon).ToList())
				if (pendingDestroy.Remove(p)) DestroyNow(p.Key);
			Input.EndFrame();
		}

		static bool Ready(Coroutine c)
		{
			if (c.done || c.frame >= Time.frameCount) return false;
			if (c.wait is WaitForSeconds) return c.resumeAt <= Time.timeAsDouble + Epsilon;
			if (c.wait is Coroutine inner) return inner.done;
			return true;
		}

		internal static IEnumerable<MonoBehaviour> Live()
		{
			return objects.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToList()).OfType<MonoBehaviour>();
		}

		internal static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in Live())
				if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, message, null);
		}

		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 2).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
			return methods[(type, name)] = found;
		}

		internal static bool Call(Component target, string name, object arg)
		{
			MethodInfo m = Method(target.GetType(), name);
			if (m == null) return false;
			Invoke(target, name, arg, true);
			return true;
		}

		internal static object Invoke(Component target, string name, object arg, bool startRoutine)
		{
			MethodInfo m = Method(target.GetType(), name);
			if (m == null) { Debug.LogError("A method called by name could not be found on " + target.GetType().Name); return null; }
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Select((p, i) => i == 0 && arg != null ? arg : (p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null)).ToArray();
			try
			{
				object result = m.Invoke(target, args);
				if (startRoutine && result is IEnumerator routine && target is MonoBehaviour b) StartCoroutine(b, routine);
				return result;
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace);
				return null;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner };
			if (routine == null) { c.done = true; return c; }
			c.stack.Push(routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); break; }
				if (!moved) { c.stack.Pop(); continue; }
				if (top.Current is IEnumerator nested) { c.stack.Push(nested); continue; }
				c.wait = top.Current;
				c.frame = Time.frameCount;
				if (c.wait is WaitForSeconds w) c.resumeAt = Time.timeAsDouble + w.seconds;
				return;
			}
			c.done = true;
		}

		internal static void StopCoroutines(Component owner) { foreach (Coroutine c in coroutines) if (c.owner == (object)owner) c.done = true; }

		internal static Component Attach(GameObject go, Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type required in r.types)
					if (required != null && go.GetComponent(required) == null) Attach(go, required);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = go;
			go.components.Add(c);
			if (!(c is Transform) && go.activeInHierarchy) Wake(c);
			return c;
		}

		static void Wake(Component c)
		{
			if (!(c is MonoBehaviour b)) return;
			if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
			if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
		}

		internal static void Activated(GameObject g) { foreach (Component c in g.components.ToList()) Wake(c); }
		internal static void Deactivated(GameObject g)
		{
			foreach (Component c in g.components.ToList())
			{
				StopCoroutines(c);
				if (c is MonoBehaviour b && b.enabled) Call(b, "OnDisable", null);
			}
		}

		internal static IEnumerable<GameObject> Tree(GameObject g)
		{
			yield return g;
			foreach (Transform child in g.transform.children.ToList())
				foreach (GameObject d in Tree(child.gameObject)) yield return d;
		}

		internal static IEnumerable<Component> InChildren(GameObject g, Type type, bool includeInactive)
		{
			return Tree(g).Where(o => includeInactive || o.activeInHierarchy).SelectMany(o => o.components).Where(c => !c.destroyed && type.IsInstanceOfType(c));
		}

		internal static IEnumerable<Object> FindObjects(Type type)
		{
			IEnumerable<GameObject> active = objects.Where(g => g.activeInHierarchy);
			if (typeof(GameObject).IsAssignableFrom(type)) return active.ToList();
			return active.SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToList();
		}

		internal static void SetInScene(GameObject root, bool inScene)
		{
			foreach (GameObject g in Tree(root).ToList())
			{
				if (g.inScene == inScene) continue;
				g.inScene = inScene;
				if (inScene) objects.Add(g); else objects.Remove(g);
			}
		}

		internal static void ScheduleDestroy(Object obj, double due) { pendingDestroy.Add(new KeyValuePair<Object, double>(obj, due)); }

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				List<GameObject> tree = Tree(go).ToList();
				foreach (GameObject g in tree.Where(g => g.activeInHierarchy).ToList()) Deactivated(g);
				foreach (GameObject g in tree)
					foreach (Component c in g.components.ToList())
						if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy", null);
				go.transform.parent?.children.Remove(go.transform);
				foreach (GameObject g in tree)
				{
					foreach (Component c in g.components) Forget(c);
					g.destroyed = true;
					objects.Remove(g);
				}
			}
			else if (obj is Component c)
			{
				// Destroying a Transform is ignored silently here; Unity refuses it too but logs
				// an error.
				if (c is Transform) return;
				StopCoroutines(c);
				// On an inactive GameObject neither OnDisable nor OnDestroy runs here, even for a
				// behaviour awoken earlier; Unity still calls OnDestroy on one that has been
				// active.
				if (c is MonoBehaviour b && c.gameObject.activeInHierarchy)
				{
					if (b.enabled) Call(b, "OnDisable", null);
					if (b.awoken) Call(b, "OnDestroy", null);
				}
				Forget(c);
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void Forget(Component c)
		{
			c.destroyed = true;
			StopCoroutines(c);
			invokes.RemoveAll(t => t.owner == (object)c);
		}

		internal static void LoadLevel(int level)
		{
			Application.isLoadingLevel = true;
			foreach (GameObject g in objects.ToList())
				if (!g.destroyed && g.transform.parent == null && !g.keepOnLoad) DestroyNow(g);
			Application.loadedLevel = level;
			foreach (MonoBehaviour b in Live()) if (b.enabled) Call(b, "OnLevelWasLoaded", level);
			Application.isLoadingLevel = false;
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (!(original is GameObject) && !(original is Component))
			{
				// The copy is memberwise, so reference fields such as a Material's property table
				// stay shared with the original; Unity's Instantiate gives an independent copy.
				Object copy = original.Copy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			bool wasBuilding = buildingPrefab;
			buildingPrefab = true;
			GameObject root = CopyTree(source, null, map);
			buildingPrefab = wasBuilding;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component c && c.GetType() != typeof(Transform)) CopyFields(c, pair.Value, c.GetType(), map);
			root.name = source.name + "(Clone)";
			root.transform.localPosition = position ?? source.transform.position;
			root.transform.localRotation = rotation ?? source.transform.rotation;
			if (!buildingPrefab)
			{
				SetInScene(root, true);
				foreach (GameObject g in Tree(root).ToList()) if (g.activeInHierarchy) Activated(g);
			}
			return original is GameObject ? root : map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name, source.transform.GetType()) { tag = source.tag, layer = source.layer };
			if (!source.activeSelf) copy.SetActive(false);
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null) copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component d = (Component)Activator.CreateInstance(c.GetType(), true);
				d.owner = copy;
				copy.components.Add(d);
				map[c] = d;
			}
			foreach (Transform child in source.transform.children) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static readonly object Skip = new object();

		static void CopyFields(object source, object target, Type type, Dictionary<Object, Object> map)
		{
			for (Type t = type; t != null && t != typeof(Transform) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool engine = t.Assembly == typeof(Object).Assembly;
					if (f.IsNotSerialized || !engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
					object value = CopyValue(f.GetValue(source), map, engine);
					if (value != Skip) f.SetValue(target, value);
				}
		}

		static object CopyValue(object value, Dictionary<Object, Object> map, bool engine)
		{
			switch (value)
			{
				case null: return null;
				case Object o: return map.TryGetValue(o, out Object mapped) ? mapped : o;
				case string _: return value;
				case Array array:
					Array copy = (Array)array.Clone();
					for (int i = 0; i < copy.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map, engine), i);
					return copy;
				case IList list when value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>):
					IList newList = (IList)Activator.CreateInstance(value.GetType());
					foreach (object item in list) newList.Add(CopyValue(item, map, engine));
					return newList;
			}
			Type type = value.GetType();
			// Every value type is copied whole, including structs without [Serializable] and their
			// private fields; Unity copies only serializable structs and their serialized fields.
			if (type.IsValueType) return value;
			if (type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
			{
				object copy = Activator.CreateInstance(type);
				CopyFields(value, copy, type, map);
				return copy;
			}
			return engine ? value : Skip;
		}
	}
}

// Stand-in for the Unity engine's objects (no engine on these machines): Object, GameObject and
// the component types the game's scripts use, with only the members they call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		/// <summary>Stand-in's own: set by DontDestroyOnLoad, for a run to read.</summary>
		public bool dontDestroyOnLoad { get; private set; }

		/// <summary>False for null and for a destroyed object, as in the engine.</summary>
		public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

		/// <summary>Copies a GameObject with its components and their field values into the scene, active.</summary>
		public static T Instantiate<T>(T original) where T : Object => (T)(Object)((GameObject)(Object)original).Copy();

		/// <summary>Calls OnDestroy on an awoken GameObject's MonoBehaviours.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject && !obj.destroyed)
				foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => b.awoken))
					behaviour.Call("OnDestroy");
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target) => target.dontDestroyOnLoad = true;
	}

	public class GameObject : Object
	{
		public string name = "New Game Object";
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		public GameObject() : this(true) { }

		GameObject(bool withTransform)
		{
			if (withTransform)
				AddComponent<Transform>();
			EngineHost.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) => activeSelf = value;

		public Transform transform => (Transform)components[0];

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

		public void SendMessage(string methodName) => SendMessage(methodName, null);

		/// <summary>Calls the method on every MonoBehaviour of the object; with no receiver it logs an error.</summary>
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				received |= behaviour.Call(methodName, value);
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>"/NAME" is a root object by name; every object here is a root.</summary>
		public static GameObject Find(string name) => FindLive(o => o.name == name.TrimStart('/'));

		public static GameObject FindWithTag(string tag) => FindLive(o => o.tag == tag);

		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

		static GameObject FindLive(Func<GameObject, bool> match) => EngineHost.objects.FirstOrDefault(o => o.activeSelf && !o.destroyed && match(o));

		internal GameObject Copy()
		{
			GameObject copy = new GameObject(false) { name = name + "(Clone)", tag = tag };
			foreach (Component component in components)
				copy.components.Add(component.CopyTo(copy));
			return copy;
		}
	}
}

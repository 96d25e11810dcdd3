// Stand-in for the Unity engine's components (no engine on these machines): Component, Behaviour,
// MonoBehaviour, Transform and the built-in components the scripts use.
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal virtual Component CopyTo(GameObject copy)
		{
			Component component = (Component)MemberwiseClone();
			component.gameObject = copy;
			return component;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;

		/// <summary>Turning an awoken component on calls its OnEnable.</summary>
		public bool enabled
		{
			get => isEnabled;
			set
			{
				bool turnedOn = value && !isEnabled;
				isEnabled = value;
				if (turnedOn && awoken)
					Call("OnEnable");
			}
		}

		/// <summary>Calls the named method, of any visibility, with the value when it takes one.</summary>
		internal bool Call(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == methodName);
			if (method == null)
				return false;
			object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
			method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}

		internal override Component CopyTo(GameObject copy)
		{
			Behaviour behaviour = (Behaviour)base.CopyTo(copy);
			behaviour.awoken = behaviour.started = false;
			return behaviour;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Calls the method after the delay, even while the component is disabled.</summary>
		public void Invoke(string methodName, float time) => EngineHost.Schedule(this, methodName, Time.time + time);
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		/// <summary>Stand-in's own rotation record: the sum of every Rotate, in degrees.</summary>
		public Vector3 localEulerAngles;

		public void Rotate(Vector3 eulers) => localEulerAngles = new Vector3(localEulerAngles.x + eulers.x, localEulerAngles.y + eulers.y, localEulerAngles.z + eulers.z);
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
		public string text = "";
		public Vector2 pixelOffset;
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play() => isPlaying = true;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}

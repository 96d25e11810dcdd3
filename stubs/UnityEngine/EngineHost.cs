// Stand-in's own: the part of the engine that a scene and the player loop play. The host (the
// example, a test) makes the objects and sets their fields as a scene would, then steps frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(MonoBehaviour behaviour, string methodName, float time)> invokes = new List<(MonoBehaviour, string, float)>();

		/// <summary>Destroys the last scene's objects and starts an empty scene at time 0.</summary>
		public static void NewScene()
		{
			objects.ForEach(Object.Destroy);
			objects.Clear();
			invokes.Clear();
			Time.time = Time.deltaTime = 0f;
		}

		internal static void Schedule(MonoBehaviour behaviour, string methodName, float time) => invokes.Add((behaviour, methodName, time));

		/// <summary>One frame: Awake (+ OnEnable) for new components, Start, Update, due Invokes, LateUpdate.</summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Each(b => !b.awoken, b =>
			{
				b.awoken = true;
				b.Call("Awake");
				if (b.enabled)
					b.Call("OnEnable");
			});
			Each(b => b.awoken && b.enabled && !b.started, b =>
			{
				b.started = true;
				b.Call("Start");
			});
			Each(b => b.started && b.enabled, b => b.Call("Update"));
			while (invokes.Any(i => i.time <= Time.time))
			{
				var due = invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).First();
				invokes.Remove(due);
				if (!due.behaviour.gameObject.destroyed)
					due.behaviour.Call(due.methodName);
			}
			Each(b => b.started && b.enabled, b => b.Call("LateUpdate"));
		}

		/// <summary>Runs the step on the MonoBehaviours of active, undestroyed objects, as they stand when it reaches each.</summary>
		static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> step)
		{
			foreach (MonoBehaviour behaviour in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
				if (behaviour.gameObject.activeSelf && !behaviour.gameObject.destroyed && when(behaviour))
					step(behaviour);
		}
	}
}

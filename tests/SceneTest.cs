using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and reads what the game logged.</summary>
public abstract class SceneTest : IDisposable
{
	protected readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected SceneTest()
	{
		EngineHost.NewScene();
		Console.SetOut(log);
	}

	public void Dispose() => Console.SetOut(console);

	/// <summary>Steps frames at 60 per second.</summary>
	protected static void Run(float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
			EngineHost.Frame(1f / 60f);
	}

	protected static GameObject Tagged(string tag) => new GameObject { name = tag, tag = tag };
}

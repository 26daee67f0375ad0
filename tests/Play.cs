using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the player does, with a fresh GameManager, and keeps what the
/// stand-ins print.
/// </summary>
public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected Play()
	{
		typeof(GameManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		Console.SetOut(output);
		Player.Open();
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.localPosition;
	}

	protected static void AssertAt(string name, float x, float y)
	{
		Assert.Equal((x, y), (At(name).x, At(name).y));
	}

	protected static tk2dSprite Sprite(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>();
	}

	protected static bool Flag(string name)
	{
		return (bool)typeof(GameManager).GetField(name).GetValue(GameManager.Instance);
	}

	protected static void SetFlag(string name)
	{
		typeof(GameManager).GetField(name).SetValue(GameManager.Instance, true);
	}

	/// <summary>NextBtn has slid onto the screen, and pressing it loads the given level.</summary>
	protected static void AssertNextLoads(int level)
	{
		Player.Wait(2f);
		AssertAt("NextBtn", 3.9f, -2.3f);
		Player.Click("NextBtn");
		Assert.Equal(level, Application.loadedLevel);
	}
}

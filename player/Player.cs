using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Does the engine's part: opens level 0 as the engine opens the first scene, then plays the
/// commands of shared/DESIGN.md (load, drag, click, key, wait, show) at 60 frames a second.
/// </summary>
public static class Player
{
	public static void Open()
	{
		Engine.Build = Levels.Build;
		Engine.quit = false;
		Engine.Load(0);
	}

	/// <summary>Plays one command a line until the input ends or the game quits.</summary>
	public static void Run(TextReader input)
	{
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			try
			{
				Do(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine("cannot do '" + line + "': " + e.Message);
			}
		}
	}

	static void Do(string[] words)
	{
		if (words.Length == 0)
			return;
		switch (words[0])
		{
			case "load": Load(int.Parse(words[1])); break;
			case "drag": Drag(words[1], Number(words[2]), Number(words[3]), words.Length > 4 ? Number(words[4]) : 0f); break;
			case "click": Click(words[1]); break;
			case "key": Key(words[1]); break;
			case "wait": Wait(Number(words[1])); break;
			case "show": Console.WriteLine(Show(words[1])); break;
			default: throw new ArgumentException("no such command");
		}
	}

	public static void Load(int n)
	{
		Engine.Load(n);
	}

	/// <summary>
	/// Presses the object at its own screen spot, moves the mouse over 10 frames to the world point
	/// (x, y), holds it there for the given seconds, then releases.
	/// </summary>
	public static void Drag(string name, float x, float y, float seconds = 0f)
	{
		GameObject item = Find(name);
		Vector3 from = item.transform.position - Camera.main.transform.position;
		Vector3 to = new Vector3(x, y, 0f) - Camera.main.transform.position;
		Engine.mouse = from;
		Engine.Frame(item);
		for (int i = 1; i <= 10; i++)
		{
			Engine.mouse = from + (to - from) * (i / 10f);
			Engine.Frame();
		}
		Wait(seconds);
		Engine.Frame(null, true);
	}

	public static void Click(string name)
	{
		GameObject button = Find(name);
		Engine.Frame(button);
		Engine.Frame(null, true);
	}

	public static void Key(string name)
	{
		KeyCode key = Enum.Parse<KeyCode>(name);
		Engine.keys.Add(key);
		Engine.Frame();
		Engine.keys.Remove(key);
	}

	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds * 60f); i > 0 && !Engine.quit; i--)
			Engine.Frame();
	}

	/// <summary>Name, local x and y, sorting order, colour alpha, sprite name, parent, and whether a drag script is on it.</summary>
	public static string Show(string name)
	{
		GameObject o = Find(name);
		tk2dSprite sprite = o.GetComponent<tk2dSprite>();
		Transform parent = o.transform.parent;
		bool drag = o.GetComponent<Drag>() != null || o.GetComponent<DragFront>() != null || o.GetComponent<DragBack>() != null
			|| o.GetComponent<DragTyre>() != null || o.GetComponent<DragPaint>() != null;
		return string.Join(" ", name, Text(o.transform.localPosition.x), Text(o.transform.localPosition.y),
			"order", sprite == null ? "-" : sprite.SortingOrder.ToString(CultureInfo.InvariantCulture),
			"alpha", sprite == null ? "-" : Text(sprite.color.a),
			"sprite", sprite == null ? "-" : sprite.Collection.names[sprite.spriteId],
			"parent", parent == null ? "-" : parent.name,
			"drag", drag ? "yes" : "no");
	}

	static GameObject Find(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null)
			throw new ArgumentException("no object " + name);
		return o;
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static string Text(float value)
	{
		return value.ToString(CultureInfo.InvariantCulture);
	}
}

// Stand-in for the tk2d sprite toolkit: a sprite with a sorting order, a colour and a sprite picked
// by id among its collection's names, and an animator whose Play prints a line. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public readonly List<string> names;

	public tk2dSpriteCollectionData(params string[] names)
	{
		this.names = new List<string>(names);
	}

	public int GetSpriteIdByName(string name)
	{
		return names.IndexOf(name);
	}
}

public class tk2dSprite : Component
{
	public int SortingOrder;
	public Color color = new Color(1, 1, 1, 1);
	public tk2dSpriteCollectionData Collection;
	public int spriteId;

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

public class tk2dSpriteAnimator : Component
{
	public void Play()
	{
		Engine.Say(name + ": animation plays");
	}
}

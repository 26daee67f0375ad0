using UnityEngine;

/// <summary>
/// The level table of shared/DESIGN.md, in place of the engine's scenes: each level's objects with
/// their names, components, positions, parents, sprite names and buttons. Each dragged item rests in
/// the tray on the left, a little below the spot that its drag script's OnMouseUp points the arrow at.
/// </summary>
public static class Levels
{
	const float Below = 0.25f;

	public static void Build(int n)
	{
		GameObject camera = Put("tk2dCamera", 0f, 0f);
		camera.AddComponent<Camera>();
		if (n >= 1)
		{
			GameObject task = Put("Task", 0f, 0f);
			task.AddComponent<ParticleSystem>();
			task.AddComponent<AudioSource>();
		}
		switch (n)
		{
			case 0:
				Put("MainMenu", 0f, 0f).AddComponent<MainMenu>();
				Sprite("Kid", 2.5f, -0.5f).AddComponent<tk2dSpriteAnimator>();
				Sprite("Title", -2.486126f, 6f);
				Button("PlayBtn", -10f, -1.451231f, "play", "MainMenu");
				Button("RateBtn", -10f, -2.53f, "rate", "MainMenu");
				GameObject dialog = Sprite("ExitDialog", 10f, 0f);
				dialog.AddComponent<ExitDialog>();
				Button("BtnYes", -1f, -1f, "BtnYes", "ExitDialog", dialog);
				Button("BtnNo", 1f, -1f, "BtnNo", "ExitDialog", dialog);
				Button("BtnRate", 0f, -2f, "BtnRate", "ExitDialog", dialog);
				break;
			case 1:
				Controller<SideParts>("SideParts", -4.0952f, 1.21748f);
				foreach (string part in new[] { "Part1", "Part2", "Part3" })
					Item<Drag>(part, -4.0952f, 1.21748f);
				Item<Drag>("Hammer", -4.221467f, 0.4552701f);
				Item<Drag>("Weld", -3.911281f, 0.8918321f);
				for (int i = 6; i <= 14; i++)
					Item<Drag>("Part" + i, -4.227219f, 1.201225f);
				Item<Drag>("Drill", -4.109968f, 0.8898998f);
				break;
			case 2:
				Controller<FrontSide>("Front", -3.606042f, 0.5910451f);
				Item<DragFront>("Part1S", -3.606042f, 0.5910451f);
				Item<DragFront>("Weld", -3.857847f, 0.8456147f);
				Item<DragFront>("Part2S", -3.617347f, 0.6216601f, "front part (10)");
				Item<DragFront>("Hammer", -3.762079f, 0.05387898f);
				Item<DragFront>("Part3S", -3.596671f, 0.4698278f);
				Item<DragFront>("Part4S", -3.546734f, 0.6292077f);
				Item<DragFront>("Part5S", -3.587122f, 0.5363921f);
				Item<DragFront>("Part6S", -3.598962f, 0.7411272f);
				Item<DragFront>("Part7S", -3.560197f, 0.7040134f);
				Item<DragFront>("Drill", -3.425569f, 0.6948825f);
				Item<DragFront>("Part8S", -3.560196f, 0.5236319f);
				Item<DragFront>("Part9S", -3.560196f, 0.4900911f);
				Item<DragFront>("Part10S", -3.587122f, 0.4313725f);
				break;
			case 3:
				Controller<BackSide>("BackSide", -3.60101f, 0.7697664f);
				Item<DragBack>("Part1S", -3.60101f, 0.7697664f);
				foreach (string part in new[] { "Part2S", "Part3S", "Drill", "Part4S", "Part5S" })
					Item<DragBack>(part, -3.561832f, 0.6914087f);
				break;
			case 4:
				Controller<Tyre>("Tyre", 0f, 0f).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
				Sprite("Bus", 0f, -0.5f);
				foreach (GameObject tyre in new[] { Item<DragTyre>("Tyre1", -4.2f, 1.4f), Item<DragTyre>("Tyre2", -4.2f, 0f) })
					tyre.AddComponent<ButtonEffect>();
				break;
			case 5:
				Controller<Paint>("Paint", -4.181535f, 1.842143f);
				Item<DragPaint>("Spry", -4.181535f, 1.842143f).AddComponent<AudioSource>();
				Put("SpryPaint", 0f, 0f).AddComponent<ParticleSystem>();
				Sprite("BusClr", 0f, -1f).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
				break;
			case 6:
				Put("Final", 0f, 0f).AddComponent<Final>();
				GameObject bus = Sprite("Bus", -12f, -1.3f, null, "Bus1", "Bus2", "Bus3", "Bus4");
				string[] wheels = { "Tyre1", "Tyre2", "Tyre3", "Tyre4", "Tyre5", "Tyre6" };
				Sprite("Tyre1", 1.172528f, -0.355347f, bus, wheels);
				Sprite("Tyre2", -2.482f, -0.355347f, bus, wheels);
				Button("HomeBtn", -1.75f, 6f, "home", "Final", camera);
				Button("ReplayBtn", -0.16f, 6f, "replay", "Final", camera);
				Button("RateBtn", 1.43f, 6f, "rate", "Final", camera);
				foreach (string sound in new[] { "BackTask1", "BackTask2", "FrontTask1", "FrontTask2" })
					Put(sound, 0f, 0f).AddComponent<AudioSource>();
				break;
		}
	}

	static GameObject Put(string name, float x, float y, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		if (parent != null)
			o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, 0f);
		return o;
	}

	/// <summary>Missing art: a sprite with a name, its own first, and nothing else.</summary>
	static GameObject Sprite(string name, float x, float y, GameObject parent = null, params string[] more)
	{
		GameObject o = Put(name, x, y, parent);
		string[] names = new string[more.Length + 1];
		names[0] = name;
		more.CopyTo(names, 1);
		o.AddComponent<tk2dSprite>().Collection = new tk2dSpriteCollectionData(names);
		return o;
	}

	static GameObject Button(string name, float x, float y, string message, string target, GameObject parent = null)
	{
		GameObject o = Sprite(name, x, y, parent);
		LevelButton button = o.AddComponent<LevelButton>();
		button.message = message;
		button.target = target;
		return o;
	}

	/// <summary>A dragged item, in the tray below the arrow spot (x, y); its drag script brings a BoxCollider.</summary>
	static GameObject Item<T>(string name, float x, float y, params string[] more) where T : Component
	{
		GameObject o = Sprite(name, x, y - Below, null, more);
		o.AddComponent<T>();
		return o;
	}

	/// <summary>A repair level's controller, with its Arrow shown at (x, y) and NextBtn off screen.</summary>
	static GameObject Controller<T>(string name, float x, float y) where T : Component
	{
		Put(name, 0f, 0f).AddComponent<T>();
		Button("NextBtn", 10f, -2.3f, "next", name);
		return Sprite("Arrow", x, y);
	}
}

/// <summary>
/// Stands in for the sprite toolkit's buttons: a press and release on it sends its message to its
/// target object.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class LevelButton : MonoBehaviour
{
	public string message, target;

	void OnMouseUp()
	{
		GameObject.Find(target).SendMessage(message);
	}
}

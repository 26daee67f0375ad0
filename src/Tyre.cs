using UnityEngine;

/// <summary>
/// Runs the tyre level. DragTyre hangs each fitted tyre on the Bus and calls nothing here, so this
/// watches for both tyres to hang there.
/// </summary>
public class Tyre : RepairLevel
{
	bool done;

	void Update()
	{
		Transform bus = GameObject.Find("Bus").transform;
		if (!done && GameObject.Find("Tyre1").transform.parent == bus && GameObject.Find("Tyre2").transform.parent == bus)
		{
			done = true;
			NextBtn();
		}
	}

	void next()
	{
		Application.LoadLevel(5);
	}
}

using UnityEngine;

/// <summary>
/// Runs the tyre level. DragTyre hangs each fitted tyre on the Bus and calls nothing here, so this
/// watches for both tyres to hang there.
/// </summary>
public class Tyre : MonoBehaviour
{
	bool done;

	/// <summary>
	/// Moves the arrow to (x, y) in its parent's space and shows it.
	/// </summary>
	public void downArrow(float x, float y)
	{
		GameObject.Find("Arrow").transform.localPosition = new Vector3(x, y, 0f);
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
	}

	void Update()
	{
		Transform bus = GameObject.Find("Bus").transform;
		if (!done && GameObject.Find("Tyre1").transform.parent == bus && GameObject.Find("Tyre2").transform.parent == bus)
		{
			done = true;
			iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.9f, "y", -2.3f, "time", 1.0f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
		}
	}

	void next()
	{
		Application.LoadLevel(5);
	}
}

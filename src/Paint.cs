using UnityEngine;

/// <summary>
/// Runs the paint level: DragPaint calls SprayB once BusClr is fully painted.
/// </summary>
public class Paint : MonoBehaviour
{
	/// <summary>
	/// Moves the arrow to (x, y) in its parent's space and shows it.
	/// </summary>
	public void downArrow(float x, float y)
	{
		GameObject.Find("Arrow").transform.localPosition = new Vector3(x, y, 0f);
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
	}

	public void SprayB()
	{
		iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.9f, "y", -2.3f, "time", 1.0f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
	}

	void next()
	{
		Application.LoadLevel(6);
	}
}

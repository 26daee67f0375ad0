using UnityEngine;

/// <summary>
/// Runs the back level. Each snap in DragBack calls one step method here, which points the arrow at
/// the spot that DragBack.OnMouseUp uses for the next item.
/// </summary>
public class BackSide : MonoBehaviour
{
	/// <summary>
	/// Moves the arrow to (x, y) in its parent's space and shows it.
	/// </summary>
	public void downArrow(float x, float y)
	{
		GameObject.Find("Arrow").transform.localPosition = new Vector3(x, y, 0f);
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
	}

	public void TubeM()
	{
		downArrow(-3.561832f, 0.6914087f);
	}

	public void Part3AL()
	{
		downArrow(-3.561832f, 0.6914087f);
	}

	public void DrillM()
	{
		downArrow(-3.561832f, 0.6914087f);
	}

	public void DrillW()
	{
		downArrow(-3.561832f, 0.6914087f);
	}

	public void Part5AL()
	{
		downArrow(-3.561832f, 0.6914087f);
	}

	/// <summary>
	/// The last step: NextBtn slides onto the screen.
	/// </summary>
	public void NextBtn()
	{
		iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.9f, "y", -2.3f, "time", 1.0f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
	}

	void next()
	{
		Application.LoadLevel(4);
	}
}

using UnityEngine;

/// <summary>
/// What the repair levels' controllers share: the arrow that points at the next item, and NextBtn,
/// which slides onto the screen once the level is done.
/// </summary>
public class RepairLevel : MonoBehaviour
{
	/// <summary>
	/// Moves the arrow to (x, y) in its parent's space and shows it.
	/// </summary>
	public void downArrow(float x, float y)
	{
		GameObject.Find("Arrow").transform.localPosition = new Vector3(x, y, 0f);
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
	}

	/// <summary>
	/// Brings NextBtn in as MainMenu.BtnsM brings its buttons; it sends next to this object.
	/// </summary>
	public void NextBtn()
	{
		iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.9f, "y", -2.3f, "time", 1.0f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
	}
}

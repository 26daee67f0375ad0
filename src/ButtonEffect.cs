using UnityEngine;

/// <summary>
/// Sets its object wobbling with one looping rotation. DragTyre destroys it and stops the tween
/// while a tyre is dragged, and adds it back on release.
/// </summary>
public class ButtonEffect : MonoBehaviour
{
	void Start()
	{
		iTween.RotateTo(gameObject, iTween.Hash("z", 10f, "time", 0.5f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	}
}

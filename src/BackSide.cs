using UnityEngine;

/// <summary>
/// Runs the back level. Each snap in DragBack calls one step method here, which points the arrow at
/// the spot that DragBack.OnMouseUp uses for the next item.
/// </summary>
public class BackSide : RepairLevel
{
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

	void next()
	{
		Application.LoadLevel(4);
	}
}

using UnityEngine;

/// <summary>
/// Runs the paint level: DragPaint calls SprayB once BusClr is fully painted.
/// </summary>
public class Paint : RepairLevel
{
	public void SprayB()
	{
		NextBtn();
	}

	void next()
	{
		Application.LoadLevel(6);
	}
}

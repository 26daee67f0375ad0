using UnityEngine;

/// <summary>
/// Runs the side panel level. Each snap in Drag calls one step method here, which readies the next
/// item: the arrow points at its spot in the tray and, for a tool, its GameManager flag is set.
/// </summary>
public class SideParts : RepairLevel
{
	/// <summary>
	/// Where the tools start, and their sorting orders. A tool that serves another step is put back
	/// here before its Drag is added again, so that Drag's Start takes this spot as Pos and this
	/// order as Sort, not the 50 that the tool kept from its last drag.
	/// </summary>
	Vector3 hammerPos, weldPos, drillPos;
	int hammerSort, weldSort, drillSort;

	void Start()
	{
		hammerPos = GameObject.Find("Hammer").transform.localPosition;
		weldPos = GameObject.Find("Weld").transform.localPosition;
		drillPos = GameObject.Find("Drill").transform.localPosition;
		hammerSort = GameObject.Find("Hammer").GetComponent<tk2dSprite>().SortingOrder;
		weldSort = GameObject.Find("Weld").GetComponent<tk2dSprite>().SortingOrder;
		drillSort = GameObject.Find("Drill").GetComponent<tk2dSprite>().SortingOrder;
	}

	public void Hammer1M()
	{
		GameManager.Instance.Hammer1 = true;
		downArrow(-4.221467f, 0.4552701f);
	}

	public void Hammer1W()
	{
		downArrow(-4.0952f, 1.21748f);
	}

	public void Hammer2M()
	{
		ready("Hammer", hammerPos, hammerSort);
		GameManager.Instance.Hammer2 = true;
		downArrow(-3.633913f, 0.9922412f);
	}

	public void Hammer2W()
	{
		downArrow(-4.0952f, 1.21748f);
	}

	public void Weld1M()
	{
		GameManager.Instance.Weld1 = true;
		downArrow(-3.911281f, 0.8918321f);
	}

	/// <summary>
	/// No part comes between the two welds, so the weld slides back to its spot, and Weld2M readies
	/// it once the components that this snap destroys are gone.
	/// </summary>
	public void Weld1W()
	{
		iTween.MoveTo(GameObject.Find("Weld"), iTween.Hash("x", weldPos.x, "y", weldPos.y, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "Weld2M", "oncompletetarget", gameObject));
	}

	void Weld2M()
	{
		ready("Weld", weldPos, weldSort);
		GameManager.Instance.Weld2 = true;
		downArrow(-3.911281f, 0.8918321f);
	}

	public void Weld2W()
	{
		downArrow(-4.227219f, 1.201225f);
	}

	// Part6 to Part11 each ready the next part, from the same tray spot.
	public void Tube1M()
	{
		downArrow(-4.227219f, 1.201225f);
	}

	public void Tube2M()
	{
		downArrow(-4.227219f, 1.201225f);
	}

	public void Tube3M()
	{
		downArrow(-4.227219f, 1.201225f);
	}

	public void Tube4M()
	{
		downArrow(-4.227219f, 1.201225f);
	}

	public void Tube5M()
	{
		downArrow(-4.227219f, 1.201225f);
	}

	public void Tube6M()
	{
		downArrow(-4.227219f, 1.201225f);
	}

	public void Drill1M()
	{
		GameManager.Instance.Drill1 = true;
		downArrow(-4.109968f, 0.8898998f);
	}

	public void Drill1W()
	{
		downArrow(-4.227219f, 1.201225f);
	}

	public void Drill2M()
	{
		ready("Drill", drillPos, drillSort);
		GameManager.Instance.Drill2 = true;
		downArrow(-4.109968f, 0.8898998f);
	}

	public void Drill2W()
	{
		downArrow(-4.227219f, 1.201225f);
	}

	public void Drill3M()
	{
		ready("Drill", drillPos, drillSort);
		GameManager.Instance.Drill3 = true;
		downArrow(-4.109968f, 0.8898998f);
	}

	/// <summary>
	/// The last step: NextBtn slides onto the screen.
	/// </summary>
	public void Drill3W()
	{
		NextBtn();
	}

	void next()
	{
		Application.LoadLevel(2);
	}

	/// <summary>
	/// Puts a tool that lost its Drag when it snapped back at its start and order and gives it a
	/// new Drag, which brings a BoxCollider with it. Called while the tool lies idle.
	/// </summary>
	void ready(string tool, Vector3 pos, int sort)
	{
		GameObject.Find(tool).transform.localPosition = pos;
		GameObject.Find(tool).GetComponent<tk2dSprite>().SortingOrder = sort;
		GameObject.Find(tool).AddComponent<Drag>();
	}
}

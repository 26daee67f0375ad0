using UnityEngine;

/// <summary>
/// Runs the front level. Each snap in DragFront calls one step method here, which readies the next
/// item: the arrow points at the spot that DragFront.OnMouseUp uses for it and, for a tool, its
/// GameManager flag is set.
/// </summary>
public class FrontSide : RepairLevel
{
	/// <summary>
	/// Where the tools that serve several steps start, and their sorting orders. Such a tool is put
	/// back here before its DragFront is added again, so that DragFront's Start takes this spot as
	/// Pos and this order as Sort, not the 50 that the tool kept from its last drag.
	/// </summary>
	Vector3 hammerPos, drillPos;
	int hammerSort, drillSort;

	void Start()
	{
		hammerPos = GameObject.Find("Hammer").transform.localPosition;
		drillPos = GameObject.Find("Drill").transform.localPosition;
		hammerSort = GameObject.Find("Hammer").GetComponent<tk2dSprite>().SortingOrder;
		drillSort = GameObject.Find("Drill").GetComponent<tk2dSprite>().SortingOrder;
	}

	public void Welding1M()
	{
		GameManager.Instance.SideWeld1 = true;
		downArrow(-3.857847f, 0.8456147f);
	}

	public void Welding1W()
	{
		downArrow(-3.617347f, 0.6216601f);
	}

	public void Hammer1M()
	{
		GameManager.Instance.SideHammer1 = true;
		downArrow(-3.762079f, 0.05387898f);
	}

	public void Hammer1W()
	{
		downArrow(-3.596671f, 0.4698278f);
	}

	public void Part4AL()
	{
		downArrow(-3.546734f, 0.6292077f);
	}

	public void Hammer2M()
	{
		ready("Hammer", hammerPos, hammerSort);
		GameManager.Instance.SideHammer2 = true;
		downArrow(-3.412106f, 1.035656f);
	}

	public void Hammer2W()
	{
		downArrow(-3.587122f, 0.5363921f);
	}

	public void Part6AL()
	{
		downArrow(-3.598962f, 0.7411272f);
	}

	public void Part7AL()
	{
		downArrow(-3.560197f, 0.7040134f);
	}

	public void Drill1M()
	{
		GameManager.Instance.SideDrill1 = true;
		downArrow(-3.425569f, 0.6948825f);
	}

	public void Drill1W()
	{
		downArrow(-3.560196f, 0.5236319f);
	}

	public void Part9AL()
	{
		downArrow(-3.560196f, 0.4900911f);
	}

	public void Drill2M()
	{
		ready("Drill", drillPos, drillSort);
		GameManager.Instance.SideDrill2 = true;
		downArrow(-3.277478f, 0.7332633f);
	}

	public void Drill2W()
	{
		downArrow(-3.587122f, 0.4313725f);
	}

	public void Hammer3M()
	{
		ready("Hammer", hammerPos, hammerSort);
		GameManager.Instance.SideHammer3 = true;
		downArrow(-3.465957f, 1.052153f);
	}

	/// <summary>
	/// The last step: NextBtn slides onto the screen.
	/// </summary>
	public void Hammer3W()
	{
		NextBtn();
	}

	void next()
	{
		Application.LoadLevel(3);
	}

	/// <summary>
	/// Puts a tool that lost its DragFront when it snapped back at its start and order and gives it
	/// a new one, with a BoxCollider where the tool has none (the Drill kept its own). Called while
	/// the tool lies idle.
	/// </summary>
	void ready(string tool, Vector3 pos, int sort)
	{
		GameObject.Find(tool).transform.localPosition = pos;
		GameObject.Find(tool).GetComponent<tk2dSprite>().SortingOrder = sort;
		GameObject.Find(tool).AddComponent<DragFront>();
	}
}

/*
 * Lets the player drag one named sprite with the mouse and either snap it into a fixed spot or
 * send it back where it started. Start caches the sprite's local position and sorting order.
 * OnMouseDown records the cursor offset, raises the sprite's sorting order and calls downArrow on
 * the "Front" object's FrontSide. OnMouseDrag moves the sprite and tests its local position
 * against a rectangle chosen by its name. Inside the rectangle the sprite snaps into place, this
 * component is destroyed, and a FrontSide step runs. Tool sprites ("Weld", "Hammer", "Drill") act
 * only while a GameManager stage flag is true, and they clear that flag when they snap. OnMouseUp
 * restores the cached position and order for any drag that did not snap.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider. This
/// attribute makes sure a BoxCollider exists. The Weld and Hammer branches later destroy that
/// collider so the object stops getting mouse events.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragFront : MonoBehaviour
{
	#region Events

	/// <summary>
	/// Each handler raises its event as its last step, after all the name-based branches have run.
	/// A handler with no subscribers is skipped by the null checks.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	#endregion

	/// <summary>
	/// Caches the resting local position and sorting order as they are at scene start. OnMouseUp
	/// writes them back after a drag that did not snap. The object must carry a tk2dSprite, or the
	/// GetComponent call here returns null.
	/// </summary>
	private void Start()
	{
		Pos = this.transform.localPosition;
		Sort = this.GetComponent<tk2dSprite>().SortingOrder;
	}

	/// <summary>
	/// Only its z component is read, as the depth passed to ScreenToWorldPoint. Nothing in this
	/// class assigns it, so it keeps its default value.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// The gap between the object and the cursor's world point when the press began. OnMouseDrag
	/// adds it back so the sprite keeps its grip point instead of jumping so its centre sits under
	/// the cursor.
	/// </summary>
	private Vector3 offset;
	
	/// <summary>
	/// Public so they show in the Inspector, but Start overwrites both before any click can reach
	/// this component.
	/// </summary>
	public Vector3 Pos;
	public int Sort;

	/// <summary>
	/// Each branch tests the object name, and for tools also a GameManager flag. A match calls
	/// downArrow with coordinates for that piece or stage and lifts the sprite to sorting order 50,
	/// so it draws above the board while held. Names with no branch only raise ActionDownEvent.
	/// </summary>
	void OnMouseDown()
	{
		// Worked example: object at world (2, 1), cursor mapping to (1.5, 1.2) gives offset (0.5,
		// -0.2). A later cursor point of (3, 3) then places the object at (3.5, 2.8).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		if (gameObject.transform.name == "Part1S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-0.1870461f, 0.3685763f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
		}

		// Tool branches also need their stage flag. If a tool's flags are all false, pressing it
		// neither moves the arrow nor raises its sorting order.
		if (gameObject.transform.name == "Weld" && GameManager.Instance.SideWeld1)
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-0.1406496f, 0.2982367f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
		}

		if (gameObject.transform.name == "Part2S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-0.1406496f, 0.2982367f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
		}

		// "Hammer" has three such branches, one per flag. If more than one flag were true, every
		// matching branch would run in order, and the later downArrow call would come last.
		if (gameObject.transform.name == "Hammer" && GameManager.Instance.SideHammer1)
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-0.1406496f, 0.2982367f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
		}

		if (gameObject.transform.name == "Part3S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-0.1406496f, 0.2982367f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
		}

		if (gameObject.transform.name == "Part4S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-0.1406496f, 0.2982367f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
		}

		if (gameObject.transform.name == "Hammer" && GameManager.Instance.SideHammer2)
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-0.1406496f, 0.2982367f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
		}

		if (gameObject.transform.name == "Part5S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-0.1406496f, 0.2982367f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
		}

		if (gameObject.transform.name == "Part6S")
		{
			// Part6S and the first Drill stage pass the same coordinates. Part8S with the second
			// Drill stage and Part10S with the third Hammer stage are paired the same way.
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(1.224207f, 1.683314f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;	
		}

		if (gameObject.transform.name == "Part7S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-1.525727f, 1.572104f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;	
		}

		if (gameObject.transform.name == "Drill" && GameManager.Instance.SideDrill1)
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(1.224207f, 1.683314f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;	
		}

		if (gameObject.transform.name == "Part8S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(0.8614452f, -0.1278525f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;	
		}

		if (gameObject.transform.name == "Part9S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-1.200204f, -0.2363603f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;	
		}

		if (gameObject.transform.name == "Drill" && GameManager.Instance.SideDrill2)
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(0.8614452f, -0.1278525f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;	
		}

		if (gameObject.transform.name == "Part10S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-0.09101248f, -0.3207553f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;	
		}

		if (gameObject.transform.name == "Hammer" && GameManager.Instance.SideHammer3)
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-0.09101248f, -0.3207553f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;	
		}

		// Raised for every name, whether or not a branch above matched.
		if (null != ActionDownEvent)
			ActionDownEvent();

	}

	/// <summary>
	/// Runs every frame while the button is held. First it moves the sprite. Then every name block
	/// is checked in order against the new position, and a match snaps the sprite.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

		// Z is forced to 0 in world space, so the sprite stays on the board's plane whatever depth
		// the conversion returned.
		Vector3 worldPoint = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3(worldPoint.x, worldPoint.y, 0);

		// The position above is set in world space, but these tests use localPosition, so each
		// rectangle is relative to the parent transform. All four bounds are strict. For Part1S,
		// local (0.5, -0.2) passes, while (0.87, -0.2) fails the x < 0.87 test and the drag goes
		// on.
		if (gameObject.transform.name == "Part1S")
		{
			if (gameObject.transform.localPosition.x > -1.13f)
			{
				if (gameObject.transform.localPosition.y > -0.79f)
				{
					if (gameObject.transform.localPosition.x < 0.87f)
					{
						if (gameObject.transform.localPosition.y < 0.15f)
						{

							// An alpha of 0 hides the shared "Arrow" sprite without disabling it,
							// so later downArrow calls can work on it again.
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
							// Sets the sprite's final layer among the placed pieces, replacing the
							// temporary 50 from OnMouseDown.
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 6;

							// Unity's Destroy takes effect at the end of the frame, so the rest of
							// this method still runs, including ActionMoveEvent. On later frames
							// the component is gone, so OnMouseUp never runs, and the sprite is
							// not sent back to Pos.
							Destroy(gameObject.GetComponent<DragFront>());

							// Snaps to a fixed local spot, so the final placement does not depend
							// on where inside the rectangle the player let go.
							gameObject.transform.localPosition = new Vector3(-0.1496692f, -0.4086848f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Welding1M();
						}
					}
				} 
			}
		}

		// Weld does not change its sorting order here, so it keeps the 50 set in OnMouseDown. Both
		// this component and the collider are removed, which makes the tool fully inert after use.
		if (gameObject.transform.name == "Weld")
		{
			if (gameObject.transform.localPosition.x > -1.13f)
			{
				if (gameObject.transform.localPosition.y > -0.79f)
				{
					if (gameObject.transform.localPosition.x < 0.87f)
					{
						if (gameObject.transform.localPosition.y < 0.15f && GameManager.Instance.SideWeld1)
						{

							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

							Destroy(gameObject.GetComponent<DragFront>());
							Destroy(gameObject.GetComponent<BoxCollider>());

							gameObject.transform.localPosition = new Vector3(-0.8252828f, -0.1357232f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Welding1W();

							// Clearing the flag closes this stage. The Weld branches in
							// OnMouseDown and OnMouseUp check the same flag, so they stop
							// matching.
							GameManager.Instance.SideWeld1 = false;
						}
					}
				} 
			}
		}

		if (gameObject.transform.name == "Part2S")
		{
			if (gameObject.transform.localPosition.x > -1.7f)
			{
				if (gameObject.transform.localPosition.y > -1f)
				{
					// 1.39 is a double literal, so this comparison widens the float x to double.
					// The other comparisons in this method use float literals.
					if (gameObject.transform.localPosition.x < 1.39)
					{
						if (gameObject.transform.localPosition.y < 0.12f)
						{

							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;

							Destroy(gameObject.GetComponent<DragFront>());
							// Swaps the displayed frame to a sprite looked up by name in the
							// sprite's own collection, in addition to snapping it.
							gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("front part (10)"));

							gameObject.transform.localPosition = new Vector3(0.2652956f, -0.4801278f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Hammer1M();
						}
					}
				} 
			}
		}

		// Shares Part2S's rectangle. SideHammer1 gates it, so it applies only during the first
		// hammer stage.
		if (gameObject.transform.name == "Hammer")
		{
			if (gameObject.transform.localPosition.x > -1.7f)
			{
				if (gameObject.transform.localPosition.y > -1f)
				{
					if (gameObject.transform.localPosition.x < 1.39)
					{
						if (gameObject.transform.localPosition.y < 0.12f && GameManager.Instance.SideHammer1)
						{

							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

							Destroy(gameObject.GetComponent<DragFront>());
							Destroy(gameObject.GetComponent<BoxCollider>());

							gameObject.transform.localPosition = new Vector3(1.062784f, -0.01014304f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Hammer1W();

							// After this, the next press on "Hammer" only matches branches gated
							// by SideHammer2 or SideHammer3.
							GameManager.Instance.SideHammer1 = false;
						}
					}
				} 
			}
		}

		if (gameObject.transform.name == "Part3S")
		{
			if (gameObject.transform.localPosition.x > -1.7f)
			{
				if (gameObject.transform.localPosition.y > -1f)
				{
					if (gameObject.transform.localPosition.x < 1.39)
					{
						if (gameObject.transform.localPosition.y < 0.12f)
						{

							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 9;

							Destroy(gameObject.GetComponent<DragFront>());

							gameObject.transform.localPosition = new Vector3(-0.640371f, -0.5219468f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Part4AL();
						}
					}
				} 
			}
		}

		if (gameObject.transform.name == "Part4S")
		{
			if (gameObject.transform.localPosition.x > -1.7f)
			{
				if (gameObject.transform.localPosition.y > -1f)
				{
					if (gameObject.transform.localPosition.x < 1.39)
					{
						if (gameObject.transform.localPosition.y < 0.12f)
						{

							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 8;

							Destroy(gameObject.GetComponent<DragFront>());

							gameObject.transform.localPosition = new Vector3(-0.6471536f, -0.5814608f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Hammer2M();
						}
					}
				} 
			}
		}

		// Same rectangle as the first Hammer block. Which flag is true decides the snap position,
		// the FrontSide call and the flag that is cleared.
		if (gameObject.transform.name == "Hammer")
		{
			if (gameObject.transform.localPosition.x > -1.7f)
			{
				if (gameObject.transform.localPosition.y > -1f)
				{
					if (gameObject.transform.localPosition.x < 1.39)
					{
						if (gameObject.transform.localPosition.y < 0.12f && GameManager.Instance.SideHammer2)
						{

							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

							Destroy(gameObject.GetComponent<DragFront>());
							Destroy(gameObject.GetComponent<BoxCollider>());

							gameObject.transform.localPosition = new Vector3(0.1640997f, 0.07684869f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Hammer2W();

							GameManager.Instance.SideHammer2 = false;
						}
					}
				} 
			}
		}

		if (gameObject.transform.name == "Part5S")
		{
			if (gameObject.transform.localPosition.x > -1.7f)
			{
				if (gameObject.transform.localPosition.y > -1f)
				{
					if (gameObject.transform.localPosition.x < 1.39)
					{
						if (gameObject.transform.localPosition.y < 0.12f)
						{

							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 7;

							Destroy(gameObject.GetComponent<DragFront>());

							gameObject.transform.localPosition = new Vector3(-0.4826937f, -0.3552775f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Part6AL();
						}
					}
				} 
			}
		}

		// From Part6S on, the rectangles move to different areas of the board, each drawn around
		// that piece's own snap point. Part6S snaps to (1.329648, 1.035354), which lies inside x
		// 0.721–1.87 and y 0.39–1.547.
		if (gameObject.transform.name == "Part6S")
		{
			if (gameObject.transform.localPosition.x > 0.721f)
			{
				if (gameObject.transform.localPosition.y > 0.39f)
				{
					if (gameObject.transform.localPosition.x < 1.87f)
					{
						if (gameObject.transform.localPosition.y <1.547f)
						{
							
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 7;

							Destroy(gameObject.GetComponent<DragFront>());

							gameObject.transform.localPosition = new Vector3(1.329648f, 1.035354f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Part7AL();
						}
					}
				} 
			}
		}

		if (gameObject.transform.name == "Part7S")
		{
			if (gameObject.transform.localPosition.x > -2.01f)
			{
				if (gameObject.transform.localPosition.y > 0.38f)
				{
					if (gameObject.transform.localPosition.x < -1.07f)
					{
						if (gameObject.transform.localPosition.y <1.71f)
						{
							
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 7;

							Destroy(gameObject.GetComponent<DragFront>());

							gameObject.transform.localPosition = new Vector3(-1.604496f, 1.035354f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Drill1M();
						}
					}
				} 
			}
		}

		// Uses Part6S's rectangle. The Drill keeps its BoxCollider, but with this component
		// destroyed no handler in this class reacts to it.
		if (gameObject.transform.name == "Drill")
		{
			if (gameObject.transform.localPosition.x > 0.721f)
			{
				if (gameObject.transform.localPosition.y > 0.39f)
				{
					if (gameObject.transform.localPosition.x < 1.87f)
					{
						if (gameObject.transform.localPosition.y <1.547f && GameManager.Instance.SideDrill1)
						{
							
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

							Destroy(gameObject.GetComponent<DragFront>());

							gameObject.transform.localPosition = new Vector3(1.238355f, 0.7527297f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Drill1W();

							// Only the SideDrill2 branches still match "Drill" after this,
							// provided that flag is set.
							GameManager.Instance.SideDrill1 = false;
						}
					}
				} 
			}
		}

		// The rectangle sits below the board centre, with y between -1.24 and -0.63. The second
		// Drill stage reuses it.
		if (gameObject.transform.name == "Part8S")
		{
			if (gameObject.transform.localPosition.x > 0.26f)
			{
				if (gameObject.transform.localPosition.y > -1.24f)
				{
					if (gameObject.transform.localPosition.x < 1.42f)
					{
						if (gameObject.transform.localPosition.y < -0.630f)
						{
							
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 7;

							Destroy(gameObject.GetComponent<DragFront>());

							gameObject.transform.localPosition = new Vector3(0.8759179f, -0.899074f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Part9AL();
						}
					}
				} 
			}
		}

		if (gameObject.transform.name == "Part9S")
		{
			if (gameObject.transform.localPosition.x > -1.675f)
			{
				if (gameObject.transform.localPosition.y > -1.137f)
				{
					if (gameObject.transform.localPosition.x < -0.546f)
					{
						if (gameObject.transform.localPosition.y < -0.631f)
						{
							
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 7;

							Destroy(gameObject.GetComponent<DragFront>());

							gameObject.transform.localPosition = new Vector3(-1.158744f, -0.9108329f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Drill2M();
						}
					}
				} 
			}
		}

		// Second Drill stage. It has the same effects as the first, with its own snap point,
		// FrontSide call and flag.
		if (gameObject.transform.name == "Drill")
		{
			if (gameObject.transform.localPosition.x > 0.26f)
			{
				if (gameObject.transform.localPosition.y > -1.24f)
				{
					if (gameObject.transform.localPosition.x < 1.42f)
					{
						if (gameObject.transform.localPosition.y < -0.630f && GameManager.Instance.SideDrill2)
						{
							
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

							Destroy(gameObject.GetComponent<DragFront>());

							gameObject.transform.localPosition = new Vector3(1.010547f, -0.9403645f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Drill2W();

							GameManager.Instance.SideDrill2 = false;
						}
					}
				} 
			}
		}

		// The Part10S rectangle is also used by the third Hammer stage below.
		if (gameObject.transform.name == "Part10S")
		{
			if (gameObject.transform.localPosition.x > -0.681f)
			{
				if (gameObject.transform.localPosition.y > -1.31f)
				{
					if (gameObject.transform.localPosition.x <0.516f)
					{
						if (gameObject.transform.localPosition.y < -0.621f)
						{
							
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 7;

							Destroy(gameObject.GetComponent<DragFront>());

							gameObject.transform.localPosition = new Vector3(-0.1367761f, -0.9243093f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Hammer3M();
						}
					}
				} 
			}
		}

		// Third Hammer stage. Like the other Hammer stages, it also destroys the collider.
		if (gameObject.transform.name == "Hammer")
		{
			if (gameObject.transform.localPosition.x > -0.681f)
			{
				if (gameObject.transform.localPosition.y > -1.31f)
				{
					if (gameObject.transform.localPosition.x <0.516f)
					{
						if (gameObject.transform.localPosition.y < -0.621f && GameManager.Instance.SideHammer3)
						{
							
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

							Destroy(gameObject.GetComponent<DragFront>());
							Destroy(gameObject.GetComponent<BoxCollider>());

							gameObject.transform.localPosition = new Vector3(0.7075043f, -0.5043746f, 0f);

							GameObject.Find("Front").GetComponent<FrontSide>().Hammer3W();

							GameManager.Instance.SideHammer3 = false;
						}
					}
				} 
			}
		}

		// Fires on every drag frame, including the frame where a piece snaps and its component is
		// marked for destruction.
		if (null != ActionMoveEvent)
			ActionMoveEvent();

	}

	/// <summary>
	/// Runs only if this component survived the drag, meaning no snap happened. Each matching
	/// branch moves the arrow to coordinates for that piece. It then restores the sorting order and
	/// local position cached in Start.
	/// </summary>
	void OnMouseUp()
	{
		// Always makes the system cursor visible on release, whichever object was dragged.
		Cursor.visible = true;

		// These downArrow coordinates differ from the ones used in OnMouseDown for the same piece,
		// so pressing and releasing move the arrow to two different places.
		if (gameObject.transform.name == "Part1S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.606042f, 0.5910451f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		// Tool branches again require their stage flag. A tool whose flags are all false is left
		// where the player dropped it, with sorting order 50 if OnMouseDown had raised it.
		if (gameObject.transform.name == "Weld" && GameManager.Instance.SideWeld1)
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.857847f, 0.8456147f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Part2S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.617347f, 0.6216601f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Hammer" && GameManager.Instance.SideHammer1)
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.762079f, 0.05387898f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Part3S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.596671f, 0.4698278f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Part4S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.546734f, 0.6292077f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Hammer" && GameManager.Instance.SideHammer2)
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.412106f, 1.035656f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Part5S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.587122f, 0.5363921f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Part6S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.598962f, 0.7411272f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Part7S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.560197f, 0.7040134f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		// A Drill release in its first stage resets it exactly like the part pieces. The
		// SideDrill2 branch below handles the second stage.
		if (gameObject.transform.name == "Drill" && GameManager.Instance.SideDrill1)
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.425569f, 0.6948825f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Part8S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.560196f, 0.5236319f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Part9S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.560196f, 0.4900911f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Drill" && GameManager.Instance.SideDrill2)
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.277478f, 0.7332633f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Part10S")
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.587122f, 0.4313725f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		if (gameObject.transform.name == "Hammer" && GameManager.Instance.SideHammer3)
		{
			GameObject.Find("Front").GetComponent<FrontSide>().downArrow(-3.465957f, 1.052153f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

			gameObject.transform.localPosition = Pos;
		}

		// Raised after any restore above. Names with no branch reach this line unchanged.
		if (null != ActionUpEvent)
			ActionUpEvent();

	}
}

/*
 * Lets the player drag a part sprite with the mouse and either lock it into a target area or send
 * it back to where it started. Start saves the starting local position and sorting order.
 * OnMouseDown measures the grab offset, points the shared BackSide arrow at the part's target and
 * lifts the sprite to sorting order 50. OnMouseDrag follows the mouse and, once the part's local
 * position falls inside its target rectangle, snaps it in place, ends further dragging and calls a
 * BackSide step. OnMouseUp restores the saved position and order, and each handler branches on the
 * GameObject name before raising its own event.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity sends the OnMouse callbacks only to objects with a collider, and a successful drop
/// destroys this BoxCollider to stop further clicks.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragBack : MonoBehaviour
{

	/// <summary>
	/// Each of the three events is raised at the end of its mouse handler, so subscribers see the
	/// state left by the name-specific branches, including a snap.
	/// </summary>
	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint on both press and drag, so the
	/// offset and the dragged position use the same depth.
	/// </summary>
	private Vector3 screenPoint;

	/// <summary>
	/// World-space gap between the object and the pointer at press time, so the part keeps its grab
	/// point instead of jumping its centre under the cursor.
	/// </summary>
	private Vector3 offset; 

	/// <summary>
	/// Home local position and sorting order, taken in Start before any drag changes them, and
	/// restored by OnMouseUp.
	/// </summary>
	public Vector3 Pos;

	public int Sort;

	void Start()
	{
		Pos = this.transform.localPosition;
		Sort = this.GetComponent<tk2dSprite>().SortingOrder;
	}

	void OnMouseDown()
	{
		offset = gameObject.transform.position - 
			Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		// Each part sends the arrow to different coordinates. Part2S and Drill use the same point
		// because they share one drop rectangle.
		if (transform.name == "Part1S")
		{
			GameObject.Find ("BackSide").GetComponent<BackSide> ().downArrow(-0.2255311f, 1.456316f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
		}

		if (transform.name == "Part2S")
		{
			GameObject.Find ("BackSide").GetComponent<BackSide> ().downArrow(1.222321f, 1.759355f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
		}

		if (transform.name == "Part3S")
		{
			GameObject.Find ("BackSide").GetComponent<BackSide> ().downArrow(-1.606042f, 1.759355f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
		}

		if (transform.name == "Drill")
		{
			GameObject.Find ("BackSide").GetComponent<BackSide> ().downArrow (1.222321f, 1.759355f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
		}

		if (transform.name == "Part4S")
		{
			GameObject.Find ("BackSide").GetComponent<BackSide> ().downArrow (-1.488194f, 0.3451738f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
		}

		if (transform.name == "Part5S")
		{
			GameObject.Find ("BackSide").GetComponent<BackSide> ().downArrow (1.05f, 0.3451738f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
		}

		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}

	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// The z coordinate is forced to 0 so the sprite stays on the 2D plane whatever depth the
		// camera conversion returns.
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

		// The drop test uses strict bounds in local space. For example, Part1S at local (0.5, 1.0)
		// passes, since -1.77 < 0.5 < 1.42 and 0.07 < 1.0 < 1.73, and snaps to (-0.2074366,
		// 0.8886069).
		if (transform.name == "Part1S") {
			if (gameObject.transform.localPosition.x>-1.77f) {
				if (gameObject.transform.localPosition.y>0.07f) {
					if (gameObject.transform.localPosition.x<1.42f) {
						if (gameObject.transform.localPosition.y<1.73f) {
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = 6;
							// Destroy takes effect at the end of the frame, so the rest of this
							// method still runs and ActionMoveEvent fires once more. After that
							// this component gets no mouse callbacks, so OnMouseUp cannot send the
							// snapped part home.
							Destroy (gameObject.GetComponent<DragBack> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							gameObject.transform.localPosition = new Vector3 (-0.2074366f, 0.8886069f, 0);
							GameObject.Find ("BackSide").GetComponent<BackSide> ().TubeM ();
						}
					}
				}
			}
		}

		// Part2S and Drill test the identical rectangle (x 0.8 to 2.13, y 0.4 to 1.89) but snap to
		// different points and call different BackSide methods.
		if (transform.name == "Part2S") {
			if (gameObject.transform.localPosition.x>0.8f) {
				if (gameObject.transform.localPosition.y>0.4f) {
					if (gameObject.transform.localPosition.x<2.13f) {
						if (gameObject.transform.localPosition.y<1.89f) {
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = 6;
							Destroy (gameObject.GetComponent<DragBack> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							gameObject.transform.localPosition = new Vector3 (1.250537f, 1.164676f, 0);
							GameObject.Find ("BackSide").GetComponent<BackSide> ().Part3AL ();
						}
					}
				}
			}
		}

		if (transform.name == "Part3S") {
			if (gameObject.transform.localPosition.x>-2.07f) {
				if (gameObject.transform.localPosition.y>0.5f) {
					if (gameObject.transform.localPosition.x<-0.95f) {
						if (gameObject.transform.localPosition.y<1.81f) {
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = 6;
							Destroy (gameObject.GetComponent<DragBack> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							gameObject.transform.localPosition = new Vector3 (-1.653f, 1.164676f, 0);
							GameObject.Find ("BackSide").GetComponent<BackSide> ().DrillM ();
						}
					}
				}
			}
		}

		if (transform.name == "Drill") {
			if (gameObject.transform.localPosition.x>0.8f) {
				if (gameObject.transform.localPosition.y>0.4f) {
					if (gameObject.transform.localPosition.x<2.13f) {
						if (gameObject.transform.localPosition.y<1.89f) {
							// Unlike the other branches, Drill does not reset its sorting order,
							// so it keeps the 50 set on press.
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							Destroy (gameObject.GetComponent<DragBack> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							gameObject.transform.localPosition = new Vector3 (1.150207f, 0.8756571f, 0);
							GameObject.Find ("BackSide").GetComponent<BackSide> ().DrillW ();
						}
					}
				}
			}
		}

		if (transform.name == "Part4S") {
			if (gameObject.transform.localPosition.x>-1.85f) {
				if (gameObject.transform.localPosition.y>-0.85f) {
					if (gameObject.transform.localPosition.x<-0.85f) {
						if (gameObject.transform.localPosition.y<0.25f) {
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = 6;
							Destroy (gameObject.GetComponent<DragBack> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							gameObject.transform.localPosition = new Vector3 (-1.488354f, -0.3278306f, 0);
							GameObject.Find ("BackSide").GetComponent<BackSide> ().Part5AL ();
						}
					}
				}
			}
		}

		if (transform.name == "Part5S") {
			if (gameObject.transform.localPosition.x>0.7f) {
				if (gameObject.transform.localPosition.y>-0.78f) {
					if (gameObject.transform.localPosition.x<1.53f) {
						if (gameObject.transform.localPosition.y<0.16f) {
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = 6;
							Destroy (gameObject.GetComponent<DragBack> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							gameObject.transform.localPosition = new Vector3 (1.07253f, -0.3120365f, 0);
							// Only the Part5S branch plays the Task particle system and audio, and
							// it calls NextBtn instead of another part step.
							GameObject.Find ("Task").GetComponent<ParticleSystem> ().Play ();
							GameObject.Find ("Task").GetComponent<AudioSource> ().Play ();
							GameObject.Find ("BackSide").GetComponent<BackSide> ().NextBtn ();
						}
					}
				}
			}
		}

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}

	}

	void OnMouseUp()
	{
		// The cursor is made visible on every release, whatever the object's name.
		Cursor.visible = true;

		// Reached only when no snap happened, since a snapped part has lost this component. The
		// part returns to Pos with its saved order, and the arrow moves to a rest point. Part1S
		// uses its own point; all other names share one.
		if (transform.name == "Part1S") {
			GameObject.Find ("BackSide").GetComponent<BackSide>().downArrow (-3.60101f, 0.7697664f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;
			gameObject.transform.localPosition = Pos;
		}

		if (transform.name == "Part2S") {
			GameObject.Find ("BackSide").GetComponent<BackSide>().downArrow (-3.561832f, 0.6914087f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;
			gameObject.transform.localPosition = Pos;
		}

		if (transform.name == "Part3S") {
			GameObject.Find ("BackSide").GetComponent<BackSide>().downArrow (-3.561832f, 0.6914087f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;
			gameObject.transform.localPosition = Pos;
		}

		if (transform.name == "Drill") {
			GameObject.Find ("BackSide").GetComponent<BackSide>().downArrow (-3.561832f, 0.6914087f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;
			gameObject.transform.localPosition = Pos;
		}

		if (transform.name == "Part4S") {
			GameObject.Find ("BackSide").GetComponent<BackSide>().downArrow (-3.561832f, 0.6914087f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;
			gameObject.transform.localPosition = Pos;
		}

		if (transform.name == "Part5S") {
			GameObject.Find ("BackSide").GetComponent<BackSide>().downArrow (-3.561832f, 0.6914087f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;
			gameObject.transform.localPosition = Pos;
		}

		// An object whose name matches no branch still follows the mouse and raises all three
		// events, but it never snaps and is not reset on release.
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}

	}

}

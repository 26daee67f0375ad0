/*
 * Makes a sprite draggable with the mouse and raises the down, move and up events after each
 * phase. For the object named Spry it also drives a spray step. Start saves the resting local
 * position and sorting order, and OnMouseUp restores them. While Spry is dragged inside a set
 * rectangle, each drag frame raises the BusClr sprite's alpha until it reaches 1. The step then
 * finishes and this component removes itself.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragPaint : MonoBehaviour{
	/// <summary>
	/// Resting local position and sorting order, captured in Start; for Spry, OnMouseUp puts the
	/// object back to these after a drag that did not finish the step.
	/// </summary>
	public Vector3 Pos;
	public int Sort;
	Vector3 screenPoint;
	Vector3 offset;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	void Start(){
		Pos = transform.localPosition;
		Sort = GetComponent<tk2dSprite> ().SortingOrder;
	}
	void OnMouseDown(){
		// The gap between the object and the cursor's world point is kept, so the drag moves the
		// object by the cursor's motion instead of snapping its centre onto the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(
			new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z ));
		if(gameObject.transform.name == "Spry"){
			GameObject.Find("Paint").GetComponent<Paint>().downArrow(-0.7867355f,-0.1319252f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
			gameObject.GetComponent<AudioSource>().Play();
			GameObject.Find("SpryPaint").GetComponent<ParticleSystem>().Play();
		}
		if(ActionDownEvent != null)
			ActionDownEvent();
	}
	
	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// z is forced to 0 so the dragged object stays on the 2D plane whatever depth the
		// conversion returns.
		gameObject.transform.position = new Vector3(curPosition.x,curPosition.y,0f);
			
		if(gameObject.transform.name == "Spry"){
			// The nested checks form the rectangle -3.8 < x < 2.79, -2.34 < y < 0.13 in local
			// space, and only inside it does the spray take effect.
			if(gameObject.transform.localPosition.x > -3.8f){
				if(gameObject.transform.localPosition.y > -2.34f){
					if(gameObject.transform.localPosition.x < 2.79f){
						if(gameObject.transform.localPosition.y < 0.13f){
							if(GameObject.Find("BusClr").GetComponent<tk2dSprite>().color.a < 1){
								// Alpha rises by 0.005 per drag frame spent inside the rectangle,
								// so going from 0 to 1 takes 200 such frames; frames where the
								// object is outside add nothing.
								GameObject.Find("BusClr").GetComponent<tk2dSprite>().color =
									new Color (1,1,1,GameObject.Find("BusClr").GetComponent<tk2dSprite>().color.a + 0.005f);
							}
							else{
								gameObject.GetComponent<AudioSource>().Stop();
								GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
								GameObject.Find("Task").GetComponent<AudioSource>().Play();
								GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
								// Removing this component and the collider ends mouse handling for
								// the object, so it is not sent back to its resting place
								// afterwards.
								Destroy(gameObject.GetComponent<DragPaint>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								GameObject.Find("SpryPaint").GetComponent<ParticleSystem>().Stop();
								
								GameObject.Find("Paint").GetComponent<Paint>().SprayB();
							}
						}
					}
				}
			}
		}
		if(ActionMoveEvent != null)
			ActionMoveEvent();
			
	}
	void OnMouseUp(){
		Cursor.visible = true;
		if(gameObject.transform.name == "Spry"){
			gameObject.GetComponent<AudioSource>().Stop();
			GameObject.Find("Paint").GetComponent<Paint>().downArrow(-4.181535f,1.842143f);
			gameObject.transform.localPosition = Pos;
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
			GameObject.Find("SpryPaint").GetComponent<ParticleSystem>().Stop();
		}
		
		if(ActionUpEvent != null)
			ActionUpEvent();
	}
}

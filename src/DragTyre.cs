/*
 * Makes a tyre sprite draggable with the mouse, handles objects named Tyre1 and Tyre2 specially,
 * and raises the down, move and up events after each phase. On press a tyre stops its iTween
 * motion, drops its ButtonEffect, resets its rotation, comes to the front and calls
 * Tyre.downArrow. Dropping it into its own target rectangle snaps it to a fixed spot, reparents it
 * under Bus, plays the Task effects and removes the drag component and collider. Releasing it
 * elsewhere sends it back to the position and sorting order saved in Start and adds ButtonEffect
 * again.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragTyre : MonoBehaviour{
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
		// The object-to-cursor offset is kept so the tyre follows the cursor's motion without
		// jumping to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(
			new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z ));
		
		if(gameObject.transform.name == "Tyre1"){
			GameObject.Find("Tyre").GetComponent<Tyre>().downArrow(1.795144f,-0.9862566f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
			Destroy(gameObject.GetComponent<ButtonEffect>());
			// Stopping tweens and zeroing rotation keeps any running animation from moving or
			// turning the tyre while it is held.
			iTween.Stop(gameObject);
			gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
		}
		if(gameObject.transform.name == "Tyre2"){
			GameObject.Find("Tyre").GetComponent<Tyre>().downArrow(-2.31f,-0.9862566f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
			Destroy(gameObject.GetComponent<ButtonEffect>());
			iTween.Stop(gameObject);
			gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
		}
		if (ActionDownEvent != null)
			ActionDownEvent();
	}

	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset;
		gameObject.transform.position = new Vector3(curPosition.x,curPosition.y,0);
		if(gameObject.transform.name == "Tyre1"){
			// Tyre1's target is 1.04 < x < 2.63, -2.59 < y < -1.08 in local space. The check runs
			// every drag frame, so the tyre fits as soon as it enters, before the mouse is
			// released.
			if(gameObject.transform.localPosition.x > 1.04f){
				if(gameObject.transform.localPosition.y > -2.59f){
					if(gameObject.transform.localPosition.x < 2.63f){
						if(gameObject.transform.localPosition.y < -1.08f){
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
							Destroy(gameObject.GetComponent<DragTyre>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
							GameObject.Find("Task").GetComponent<AudioSource>().Play();
							// The local position is set before reparenting, so these coordinates
							// are in the old parent's space. Assigning parent afterwards keeps the
							// world position and only changes which object the tyre follows.
							gameObject.transform.localPosition = new Vector3(1.172528f,-1.655347f,0);
							gameObject.transform.parent = GameObject.Find("Bus").transform;
						}
					}
				}
			}
		}
		if(gameObject.transform.name == "Tyre2"){
			// Tyre2's target is -3.09 < x < -1.41, -2.57 < y < -1.08; completion mirrors Tyre1
			// with its own fit point.
			if(gameObject.transform.localPosition.x > -3.09f){
				if(gameObject.transform.localPosition.y > -2.57f){
					if(gameObject.transform.localPosition.x < -1.41f){
						if(gameObject.transform.localPosition.y < -1.08f){
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
							Destroy(gameObject.GetComponent<DragTyre>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
							GameObject.Find("Task").GetComponent<AudioSource>().Play();
							gameObject.transform.localPosition = new Vector3(-2.482f,-1.655347f,0);
							gameObject.transform.parent = GameObject.Find("Bus").transform;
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
		
		if(gameObject.transform.name == "Tyre1"){
			// Release hides the arrow, returns the tyre to its saved place and sorting order, and
			// adds ButtonEffect back, undoing what OnMouseDown removed.
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
			gameObject.transform.localPosition = Pos;
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
			gameObject.AddComponent<ButtonEffect>();
		}
		if(gameObject.transform.name == "Tyre2"){
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1,1,1,0);
			gameObject.transform.localPosition = Pos;
			gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
			gameObject.AddComponent<ButtonEffect>();
		}
		
		if(ActionUpEvent != null)
			ActionUpEvent();
	}
}

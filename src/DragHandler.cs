/*
 * Lets a UI item follow the pointer and always returns it to where the drag began. While dragging,
 * its CanvasGroup stops blocking raycasts, so the drop target underneath can receive the drop. The
 * static itemBeingDragged exposes the item to other code.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragHandler : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {

	public static GameObject itemBeingDragged;
	public static Vector2 finalpos;
	Vector3 startPosition;
	Transform startParent;
	
	
	public void OnBeginDrag (PointerEventData eventData){
		itemBeingDragged = gameObject;
		startPosition =transform.position;
		startParent =transform.parent;
		GetComponent<CanvasGroup>().blocksRaycasts = false;
		
	}
	
	public void OnDrag (PointerEventData eventData ){
		transform.position = Input.mousePosition;
		
	}
	
	public void OnEndDrag (PointerEventData eventData){
		itemBeingDragged = null;
		print("1," + transform.parent + " 2, "+  startParent);
		
		
		
		
		
		
		
		
		if (transform.parent != startParent  || GameControllercomp.arrived){
			transform.position = startPosition;
			print("in if stament");
			
			// Flips the shared arrived flag: true becomes false, while a changed parent with
			// arrived false sets it to true.
			GameControllercomp.arrived = !GameControllercomp.arrived;
		}else {
			transform.position = startPosition;

			print ("arrived " + GameControllercomp.arrived);
			
			GameControllercomp.arrived = false;
			print("in else stament");
		}
		
		
		GetComponent<CanvasGroup>().blocksRaycasts = true;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

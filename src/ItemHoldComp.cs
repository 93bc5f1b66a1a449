/*
 * Implements a drop slot that reports a correct drop to the scene's controllers. On a drop, the
 * slot must have no child and the dragged object's tag must equal the name of `correctTag`. If
 * both hold, it sets `checker` and `victim` on all five controller classes and marks
 * `LevelController.isHearted`. Each controller then decides in its own Update whether the drop
 * fits its current step.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public enum CorrectTag
{
	object1,
	object2,
	object3,
	object4
}
//* For other scenes you have to attach ItemHold and GameController scripts on UI canvas with proper tag assigned .			 





public class ItemHoldComp : MonoBehaviour, IDropHandler//global class for all 4 scripts
{
	
	
		public CorrectTag correctTag;
		public static  bool Placed = false;
		

		/// <summary>
		/// The slot counts as filled when it has any child; the first child is returned, otherwise
		/// null.
		/// </summary>
		public GameObject item {
				get {
						if (transform.childCount > 0) {
								return transform.GetChild (0).gameObject;
						}
						return null;
				}
		}

		#region IDropHandler implementation

		public void OnDrop (PointerEventData eventData)
		{
				// `"" + correctTag` gives the enum member's name, e.g. `object2`, which must match
				// the dragged object's tag exactly.
				if (!item && DragHandler.itemBeingDragged.tag == "" + correctTag)  {
					// Every controller class's static flag is set, since each is static and read
					// only by the instance running its Update.
					GameControllercomp.checker = true;
					GameControllercomp1.checker = true;
					GameControllercomp2.checker = true;
					GameControllercomp3.checker = true;
					GameControllercomp4.checker = true;
					GameControllercomp.victim = DragHandler.itemBeingDragged;
					GameControllercomp1.victim = DragHandler.itemBeingDragged;
					GameControllercomp2.victim = DragHandler.itemBeingDragged;
					GameControllercomp3.victim = DragHandler.itemBeingDragged;
					GameControllercomp4.victim = DragHandler.itemBeingDragged;
					LevelController.isHearted = true;
					print("now in if");

				}
				else
				{
					print("now in else");
				}

				print(DragHandler.itemBeingDragged.tag + " item is dragging and this item is correct " + correctTag);
		}
		
		#endregion
		void Start()
		{
			GameControllercomp.arrived=false;
			Placed = false;
		}
}

/*
 * Runs a four-step drag-and-drop sequence driven by static flags that the drop slot sets. Update
 * consumes `checker` once per drop. It starts a step's coroutine only if `victim`'s tag matches
 * the step that `manager` points at and that step's arrow is showing. Each coroutine hides the
 * current arrow and plays its effect, then waits. After the wait it advances `manager`, shows the
 * next arrow and swaps the instruction text. The fourth step instead loads the next scene by build
 * index.
 */
using UnityEngine;
using System.Collections;

public class GameControllercomp1 : MonoBehaviour
{
		public static bool arrived;//detects if item is dragged at drop place;
		public static bool checker;
		/// <summary>
		/// Set by the drop slot to the object just dropped; Update reads only its tag.
		/// </summary>
		public static GameObject victim;
		public GameObject[] allbig;
		public GameObject[] arrows;
		/// <summary>
		/// Current step index, 0 to 3, which picks both the expected tag and the arrow to show; it
		/// reaches 4 only in the last step, after which no arrow is indexed.
		/// </summary>
		private int manager;
		public static bool ordercompleted;
		public GameObject[] text;
		public GameObject boy;
		public GameObject girl;
		public Canvas canvas;
		public GameObject particles;
		public Camera cam;
		private Animator boyani;
		private Animator girlani;
	
		// Use this for initialization
		void Start ()
		{
				checker = false;
				arrived = false;
				manager = 0;
				arrows [manager].SetActive (true);
				text [0].SetActive (true);
		}

		void manageradditor ()
		{
				arrows [manager].SetActive (false);
				manager++;
				arrows [manager].SetActive (true);
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Clearing the flag here means each drop is evaluated exactly once, on the next
				// frame.
				if (checker == true) {
						arrived = true;
						checker = false;
						ordercompleted = true;
						// Each coroutine hides the arrow before waiting, so a repeat correct drop
						// during the wait fails `activeSelf` and cannot start the step twice.
						if (victim.tag == "object1" && manager == 0 && arrows [manager].activeSelf) {
								print ("object1");
								StartCoroutine (bpChecker ());
						} else if (victim.tag == "object2" && manager == 1 && arrows [manager].activeSelf) {
								print ("object2");
								StartCoroutine (oiljug ());
						
						} else if (victim.tag == "object3" && manager == 2 && arrows [manager].activeSelf) {
								print ("object3");
								StartCoroutine (handfan ());
						
						} else if (victim.tag == "object4" && manager == 3 && arrows [manager].activeSelf) {
								print ("object4");
								StartCoroutine (juice ());
						
						}

				}
		}
	
		IEnumerator bpChecker ()
		{
				arrows [manager].SetActive (false);
				// For the three seconds of particles the canvas renders in world space through
				// `cam`, then returns to screen overlay.
				canvas.renderMode = RenderMode.WorldSpace;
				canvas.worldCamera = cam;
				particles.SetActive (true);
				yield return new WaitForSeconds (3f);
				canvas.renderMode = RenderMode.ScreenSpaceOverlay;
				particles.SetActive (false);
				manager++;
				print ("roseWorked");
				arrows [manager].SetActive (true);
				text [0].SetActive (false);
				text [1].SetActive (true);
		}

		IEnumerator oiljug ()
		{
				allbig [1].SetActive (true);
				arrows [manager].SetActive (false);
				yield return new WaitForSeconds (3f);
				manager++;
				allbig [1].SetActive (false);
				print ("soundWorked");
				arrows [manager].SetActive (true);
				text [1].SetActive (false);
				text [2].SetActive (true);
		}

		IEnumerator handfan ()
		{
				boyani = boy.GetComponent<Animator> ();
				boyani.SetTrigger ("boyring");
				arrows [manager].SetActive (false);
				boyani = boy.GetComponent<Animator> ();
				boyani.SetTrigger ("boyring");

				yield return new WaitForSeconds (2f);
				manager++;
				print ("ring1Worked");
				arrows [manager].SetActive (true);
				text [2].SetActive (false);
				text [3].SetActive (true);
		}

		IEnumerator juice ()
		{
				arrows [manager].SetActive (false);
				boyani = boy.GetComponent<Animator> ();
				boyani.SetTrigger ("girlring");
				yield return new WaitForSeconds (1f);
				manager++;
				print ("ring2Worked");
				text [3].SetActive (false);
				NextLevel ();
		}
	
		void NextLevel ()
		{
				// Loads the scene one build index higher, e.g. scene 3 goes to scene 4.
				Application.LoadLevel (Application.loadedLevel + 1);
		}

}

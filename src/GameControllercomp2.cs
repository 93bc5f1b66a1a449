/*
 * Runs a four-step drop sequence the same way: the drop slot sets the static `checker` and
 * `victim`, and Update clears the flag. Update starts the step's coroutine only when the dropped
 * tag matches step `manager` and that step's arrow is active. Each coroutine hides the arrow,
 * shows its enlarged item or animation, waits, then increments `manager` and reveals the next
 * arrow and text. The fourth step loads the next scene by build index.
 */
using UnityEngine;
using System.Collections;

public class GameControllercomp2 : MonoBehaviour
{
		public static bool arrived;//detects if item is dragged at drop place;
		public static bool checker;
		public static GameObject victim;
		public GameObject glass;
		private Animator glassani;
		private Animator boyofani;
		private Animator boyproposeani;
		public GameObject[] text;
		public GameObject[] allbig;
		public GameObject[] arrows;
		private int manager;
		public static bool ordercompleted;
		public GameObject boyproposing;
		public GameObject boyoff;
		public GameObject boyon;
	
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
				if (checker == true) {
						arrived = true;
						checker = false;
						ordercompleted = true;
						// The arrow test blocks a second start while a step's coroutine is still
						// waiting, since the arrow was already hidden.
						if (victim.tag == "object1" && manager == 0 && arrows [manager].activeSelf) {
								print ("object1");
								StartCoroutine (gitar ());
						} else if (victim.tag == "object2" && manager == 1 && arrows [manager].activeSelf) {
								print ("object2");
								StartCoroutine (candle ());
						
						} else if (victim.tag == "object3" && manager == 2 && arrows [manager].activeSelf) {
								print ("object3");
								StartCoroutine (bottle ());
						
						} else if (victim.tag == "object4" && manager == 3 && arrows [manager].activeSelf) {
								print ("object4");
								StartCoroutine (ring ());
						
						}

				}
		}
	
		IEnumerator gitar ()
		{
				allbig [0].SetActive (true);
				arrows [manager].SetActive (false);
				yield return new WaitForSeconds (3f);
				manager++;
				print ("roseWorked");
				allbig [0].SetActive (false);
				arrows [manager].SetActive (true);
				text [0].SetActive (false);
				text [1].SetActive (true);
		}

		IEnumerator candle ()
		{
				allbig [1].SetActive (true);
				arrows [manager].SetActive (false);
				yield return new WaitForSeconds (1f);
				manager++;
				print ("soundWorked");
				arrows [manager].SetActive (true);
				text [1].SetActive (false);
				text [2].SetActive (true);
		}

		IEnumerator bottle ()
		{
				allbig [2].SetActive (true);
				arrows [manager].SetActive (false);
				// The glass is shown immediately, but its "Glass" trigger fires only after the
				// two-second wait.
				glass.SetActive (true);
				yield return new WaitForSeconds (2f);
				glassani = glass.GetComponent<Animator> ();
				glassani.SetTrigger ("Glass");
				manager++;


				allbig [2].SetActive (false);
				print ("ring1Worked");
				arrows [manager].SetActive (true);
				text [2].SetActive (false);
				// Both `text[2]` and `text[3]` end hidden here; `text[3]` is shown again when the
				// fourth step starts.
				text [3].SetActive (false);
		}

		IEnumerator ring ()
		{
				boyproposing.SetActive (true);
				// Swaps the boy objects: `boyoff` on, `boyon` off, with the proposing object
				// animated over three seconds before the scene changes.
				boyoff.SetActive(true);
				boyon.SetActive(false);
				boyproposeani=boyproposing.GetComponent<Animator>();
				boyproposeani.SetTrigger("boyringproposing");
				text [3].SetActive (true);
				arrows [manager].SetActive (false);

				yield return new WaitForSeconds (3f);
				manager++;
				print ("ring2Worked");
				NextLevel ();
		}

		void NextLevel ()
		{
				Application.LoadLevel (Application.loadedLevel + 1);
		}
}

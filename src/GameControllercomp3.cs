/*
 * Runs a four-step drop sequence: the drop slot sets the static `checker` and `victim`, and Update
 * clears the flag. Update starts a step only for the tag matching `manager`, and only while that
 * step's arrow is active. Each step shows an enlarged item, hides the arrow and waits. It then
 * advances `manager` and shows the next arrow. After the fourth step it loads scene 1 rather than
 * the next index.
 */
using UnityEngine;
using System.Collections;

public class GameControllercomp3 : MonoBehaviour
{
		public static bool arrived;//detects if item is dragged at drop place;
		public static bool checker;
		public static GameObject victim;
		public Sprite[] pamper;
		public GameObject[] all;
		public GameObject[] allbig;
		public GameObject[] arrows;
		public GameObject popbg;
		private int manager;
		public GameObject[] Texts;
		public static bool ordercompleted;
		// Use this for initialization
		void Start () {
			checker = false;
			arrived = false;
			manager = 0;
			arrows [manager].SetActive (true);
		}
		
		// Update is called once per frame
		void Update () {
			if (checker == true) {
				arrived = true;
				checker = false;
				ordercompleted = true;
				// Tags must arrive in order object1 to object4; any other drop is ignored here.
				if (victim.tag == "object1" && manager == 0 && arrows [manager].activeSelf) {
					print ("object1");
					StartCoroutine (feeder ());
				} else if (victim.tag == "object2" && manager == 1 && arrows [manager].activeSelf) {
					print ("object2");
					StartCoroutine (kidko ());
					
				} else if (victim.tag == "object3" && manager == 2 && arrows [manager].activeSelf) {
					print ("object3");
					StartCoroutine (pampers ());
					
				} else if (victim.tag == "object4" && manager == 3 && arrows [manager].activeSelf) {
					print ("object4");
					StartCoroutine (powder ());
					
				}
				
			}
		}
		
		IEnumerator feeder()
		{
			allbig[0].SetActive(true);
			arrows[manager].SetActive(false);
			yield return new WaitForSeconds (3f);
			manager++;
			print("roseWorked");
			allbig[0].SetActive(false);
			arrows[manager].SetActive(true);
		}
		IEnumerator kidko()
		{
			allbig[1].SetActive(true);
			arrows[manager].SetActive(false);
			yield return new WaitForSeconds (1f);
			manager++;
			print("soundWorked");
			arrows[manager].SetActive(true);
		}
		IEnumerator pampers()
		{
			allbig[2].SetActive(true);
			arrows[manager].SetActive(false);
			yield return new WaitForSeconds (2f);
			manager++;
			allbig[2].SetActive(false);
			print("ring1Worked");
			arrows[manager].SetActive(true);
		}
		IEnumerator powder()
		{
			allbig[3].SetActive(true);
			arrows[manager].SetActive(false);
			yield return new WaitForSeconds (1f);
			manager++;
			allbig[3].SetActive(false);
			print("ring2Worked");
			NextLevel();
		}
		
		void NextLevel()
		{
			// Always returns to build index 1, whatever scene is loaded.
			Application.LoadLevel(1);
			print("gameover");
		}
}

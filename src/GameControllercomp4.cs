/*
 * Runs a four-step drag-and-drop sequence. Update reacts when the static checker flag is set,
 * reading the dropped object from the static victim field. A drop advances only if the object's
 * tag matches the current step in manager and that step's arrow is showing. The matching coroutine
 * then hides the arrow, shows a big image, waits, and shows the next arrow and hint text. After
 * the fourth step it loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class GameControllercomp4 : MonoBehaviour {
	public static bool arrived;//detects if item is dragged at drop place;
	public static bool checker;
	public static GameObject victim;
	public GameObject[] allbig;
	public GameObject[] arrows;
	private int manager;
	public GameObject[] text;
	public static bool ordercompleted;
	
	// Use this for initialization
	void Start () {
		checker = false;
		arrived = false;
		manager = 0;
		// The arrows array needs at least four entries, since manager reaches 3 before the last
		// arrow is shown.
		arrows [manager].SetActive (true);
		text [0].SetActive (true);
	}
	void manageradditor() {
		arrows[manager].SetActive(false);
		manager++;
		arrows[manager].SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		if (checker == true) {
			arrived = true;
			// Clearing checker means each drop is handled once. arrived and ordercompleted are
			// still set even when the tag does not match.
			checker = false;
			ordercompleted = true;
			// Each coroutine hides the arrow first, so this activeSelf check blocks a second drop
			// during the wait. For example, dropping object1 twice within 3 seconds starts meet
			// only once.
			if (victim.tag =="object1" && manager == 0 && arrows[manager].activeSelf)
			{
				print ("object1");
				StartCoroutine(meet());
			}
			else if(victim.tag =="object2" && manager == 1 && arrows[manager].activeSelf)
			{
				print ("object2");
				StartCoroutine(singer());
				
			}
			else if(victim.tag =="object3" && manager == 2 && arrows[manager].activeSelf)
			{
				print ("object3");
				StartCoroutine(candle());
				
			}
			else if(victim.tag =="object4" && manager == 3 && arrows[manager].activeSelf)
			{
				print ("object4");
				StartCoroutine(ring());
				
			}
		}
	}
	
	IEnumerator meet()
	{
		arrows[manager].SetActive(false);		
		allbig[0].SetActive(true);
		yield return new WaitForSeconds (3f);
		manager++;
		print("roseWorked");
		arrows[manager].SetActive(true);
		text[0].SetActive(false);
		text[1].SetActive(true);
	}
	IEnumerator singer()
	{
		arrows[manager].SetActive(false);
		allbig[1].SetActive(true);
		yield return new WaitForSeconds (3f);
		manager++;
		allbig[1].SetActive(false);
		print("soundWorked");
		arrows[manager].SetActive(true);
		text[1].SetActive(false);
		text[2].SetActive(true);
	}
	IEnumerator candle()
	{
		arrows[manager].SetActive(false);
		allbig[2].SetActive(true);
		yield return new WaitForSeconds (4f);
		manager++;
		allbig[2].SetActive(false);
		print("ring1Worked");
		arrows[manager].SetActive(true);
		text[2].SetActive(false);
		text[3].SetActive(true);
	}
	IEnumerator ring()
	{
		arrows[manager].SetActive(false);
		allbig[3].SetActive(true);
		yield return new WaitForSeconds (3f);
		// manager becomes 4 here and no arrow is shown, so no further drop can match before the
		// scene loads.
		manager++;
		allbig[3].SetActive(false);
		print("ring2Worked");
		text[3].SetActive(false);
		NextLevel();
	}
	
	void NextLevel() {
		Application.LoadLevel(1);
		print("gameover");
	}
	

}

/*
 * Runs the scene's four-step order. An arrow and a hint text mark the current step. When other
 * code sets checker and victim, Update matches victim's tag against the step index manager. A
 * match while the step's arrow shows starts that step's coroutine, which hides the arrow, shows its
 * big image, advances manager, and moves the arrow and text on; the fourth step loads the next scene.
 */
using UnityEngine;
using System.Collections;

public class GameControllercomp : MonoBehaviour {
	
	public static bool arrived;
	public GameObject[] allbig;

	public GameObject[] arrows ;
	int manager;
	public static bool checker;
	public static bool ordercompleted;
	public static GameObject victim;

	public  GameObject[] text;

	public  GameObject boy, girl;

	Animator boyani;
	Animator girlani;


	void Start () {

		checker = false;
		arrived = false;
		manager = 0;
		arrows[manager].SetActive(true);
		text[0].SetActive (true);
		
	}
	
	void manageradditor(){
		arrows[manager].SetActive(false);
		manager++;
		arrows[manager].SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (checker == true){
			// Every reported drop sets arrived and ordercompleted, matching or not; DragHandler
			// reads arrived when a drag ends.
			arrived = true;
			checker = false;
			ordercompleted = true;
			
			if (victim.tag == "object1" && manager == 0 && arrows[manager].activeSelf){
			
				print ("object1");
			
				StartCoroutine(bpChecker());
			
				
				
			}else if (victim.tag == "object2" && manager == 1 && arrows[manager].activeSelf){
			
				print("object2");
			
				StartCoroutine(oiljug());
				
			}else if (victim.tag == "object3" && manager == 2 && arrows[manager].activeSelf){
			
				print("object3");
				StartCoroutine(handfan());
				
			}else if (victim.tag == "object4" && manager == 3 && arrows[manager].activeSelf){
			
				print("object4");
				StartCoroutine(juice());
				
			}
			
			
			
		}
		
		
		
		
		
	}
	
	
	IEnumerator bpChecker(){
	
		arrows[manager].SetActive(false);
		
		// Both animators get the same trigger, so the boy and girl animate together.
		boyani = boy.GetComponent<Animator>();
		girlani = girl.GetComponent<Animator>();
		
		
		boyani.SetTrigger("bpchecker");
		girlani.SetTrigger("bpchecker");
		
		
		
		yield return new WaitForSeconds(2);
		
		allbig[0].SetActive(true);
		
		
		
	
		
		yield return new WaitForSeconds(2);
		
		// manager moves from 0 to 1 only after four seconds, so an object2 drop before then
		// matches nothing.
		manager++;
		print ("roseWorked");
		allbig[0].SetActive(false);
		arrows[manager].SetActive(true);

		text[0].SetActive (false);
		text[1].SetActive (true);
	}
	
	
	IEnumerator oiljug(){
		// Unlike the first and third steps, oiljug leaves allbig[1] active, as juice does with
		// allbig[3].
		allbig[1].SetActive(true);
		
		arrows[manager].SetActive(false);
		
		
		
		
		
		
		yield return new WaitForSeconds(1);
		
		manager++;
		print ("soundWorked");
		arrows[manager].SetActive(true);

		text[1].SetActive (false);
		text[2].SetActive (true);
	}
	
	IEnumerator handfan(){
		allbig[2].SetActive(true);
		
		arrows[manager].SetActive(false);
		
		
		
		
		
		
		yield return new WaitForSeconds(1);
		
		manager++;
		allbig[2].SetActive (false);
		
		
		print ("ring1Worked");
		arrows[manager].SetActive(true);
		
		text[2].SetActive (false);
		text[3].SetActive (true);
	}
	
	
	IEnumerator juice(){
		allbig[3].SetActive(true);
		
		arrows[manager].SetActive(false);
		
		yield return new WaitForSeconds(3);
		
		manager++;
		
		print ("ring2Worked");
		
		text[3].SetActive (false);
		
		NextLevel();
		
	}
	
	
	
	void NextLevel(){
		
		// Loads the scene whose build index follows the current one.
		Application.LoadLevel(Application.loadedLevel+1);
		
	}
	
	
}

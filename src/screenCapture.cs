/*
 * Saves numbered screenshots, but only once the scene's order is finished. The counter persists
 * under "shotno", so file names continue across sessions. On success, a confirmation object
 * appears after 1.5 seconds and stays for 1.5 seconds. Otherwise a failure object shows at once
 * for 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class screenCapture : MonoBehaviour {

	int shotNumber;
	
	public GameObject work,notwork;
	// Use this for initialization
	void  Start () {
		 shotNumber   = PlayerPrefs.GetInt("shotno",0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnClick(){
		
		if (GameControllercomp.ordercompleted || GameControllercomp1.ordercompleted || GameControllercomp2.ordercompleted || GameControllercomp3.ordercompleted || GameControllercomp4.ordercompleted){
			
			Application.CaptureScreenshot("Screenshot"+shotNumber+".png");
			shotNumber ++;
			
		 PlayerPrefs.SetInt("shotno",shotNumber);
			StartCoroutine(worked());
			
			print ("screenshot taken");
		}else{
			
			StartCoroutine(notworked());
			print ("screenshot not taken");
		}
	}
	
	IEnumerator worked(){
		
		yield return new WaitForSeconds(1.5f);
		
		StartCoroutine (capture());
	}
	
	
	
	
	IEnumerator capture(){
		
		work.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		work.SetActive(false);
		
	}
	
	
	IEnumerator notworked(){
	
		notwork.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		
		notwork.SetActive(false);
	}
}

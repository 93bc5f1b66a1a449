/*
 * Runs an endless ad loop: Unity Ads is initialized, and 15 seconds later an ad is shown if one is
 * ready, then the coroutine restarts itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class UNITYADSSCRIPT : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		StartCoroutine(Unityads());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Unityads()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		
		yield return new WaitForSeconds(15f);
		
		if (Advertisement.IsReady())
		{ Advertisement.Show();
			
			
		}
		
		
		StartCoroutine(Unityads());
		
	}
}

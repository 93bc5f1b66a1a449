/*
 * Shows one panel at a time: Showtab hides every object in all, then activates the one at index
 * id.
 */
using UnityEngine;

public class TabSelector : MonoBehaviour {

	public int id;

	
	public GameObject[] all;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Showtab(){
		shutdown();
		all[id].SetActive(true);
	}
	void shutdown (){
		
		for (int i =0; i<all.Length;i++){
			
			
			all[i].SetActive(false);
			
		}
	}
}

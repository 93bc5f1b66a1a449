/*
 * Starts the attached audio as soon as the object wakes.
 */
using UnityEngine;

public class SoundScrpt : MonoBehaviour {
	
	
	void Awake () {
		audio.Play ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

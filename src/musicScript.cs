using UnityEngine;

public class musicScript : MonoBehaviour {
	private int chk;
	// Use this for initialization
	void Awake () {
		
		chk = PlayerPrefs.GetInt ("VolumeCheck");
		if (chk == 0) {
			audio.Play();
		}
		else
		{
			audio.Stop();
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	}

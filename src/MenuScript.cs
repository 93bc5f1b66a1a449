/*
 * Drives the main menu. On wake it reads the saved VolumeCheck value, where 0 means music on, sets
 * the music button's sprite to match, and plays or stops the attached audio. BgMusic flips the
 * value, the sprite and the playback, then saves the new value. PlayGame loads scene index 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuScript : MonoBehaviour {
	
	public Sprite VolOn,VolOff;
	public Button MusicButton;
	public int VolumeCheck;
	Image musicImage;
	
	
	void Awake () {
	
		// GetInt returns 0 for a key that was never saved, so music starts on by default.
		VolumeCheck = PlayerPrefs.GetInt ("VolumeCheck");
		musicImage = MusicButton.GetComponent<Image> ();
		
		print ("music" + VolumeCheck);
		if (VolumeCheck ==0){
			musicImage.sprite = VolOn;
			audio.Play ();
		}else{
				musicImage.sprite = VolOff;
				audio.Stop ();
			}
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void PlayGame(){
		print ("start Game");
		Application.LoadLevel (1);
	}
	
	public void BgMusic(){
		
		print ("BackGround Music");
		if (VolumeCheck==0){
			
			musicImage.sprite=VolOff;
			VolumeCheck =1;
			audio.Stop ();
			PlayerPrefs.SetInt ("VolumeCheck",VolumeCheck);
		}else{
			musicImage.sprite=VolOn;
			VolumeCheck =0;
			audio.Play ();
			PlayerPrefs.SetInt ("VolumeCheck",VolumeCheck);
		}
	}
}

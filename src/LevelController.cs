/*
 * Counts drops that other code reports through the static isHearted flag. Every third drop awards
 * a heart, shows the heart icon for one second, and saves the total under "heart". At totals of
 * 20, 50 and 100 a level-complete banner flashes. Each frame, the level badge sprite is chosen
 * from the heart count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class LevelController : MonoBehaviour {
	

	public GameObject  heart;
	
	public  Sprite[] levels;
	
	public GameObject level,levelcomplete;
	
	public static bool isHearted;
	
	public Text text;
	int drops,hearts;
	// Use this for initialization

	void  Start () {
	
		isHearted = false;
		
		hearts = PlayerPrefs.GetInt("heart" ,0); 
		text.text=""+hearts;
		drops = 0;
	}
	
	// Update is called once per frame
	void  Update () {
	
		if (isHearted){
			
			drops ++;
			isHearted = false;
			print (drops);
			
			if (drops == 3){
				
				drops = 0;
				StartCoroutine(heartshow());
				hearts ++;
				text.text=""+hearts;
				
				 PlayerPrefs.SetInt("heart", hearts);
				
				
		if (hearts == 20 || hearts == 50 || hearts == 100){
					
					StartCoroutine(levelcompleteshow());
					print ("worked");
				}
				
				
			}
			
			
		}
		
		
		// For example, 35 hearts picks levels[1], and 50 or more picks levels[2].
		if (hearts < 20){
			
			level.GetComponent<Image>().sprite = levels[0];
		}else if (hearts < 50){
			level.GetComponent<Image>().sprite = levels[1];
			
		}else{
			
			level.GetComponent<Image>().sprite = levels[2];
		}
	}
	
	
	IEnumerator heartshow()
	{
		
		heart.SetActive(true);
		yield return new WaitForSeconds(1f);
		heart.SetActive(false);
		
		
	}

	IEnumerator levelcompleteshow()	{
	
		levelcomplete.SetActive(true);
		yield return new WaitForSeconds(1f);
		levelcomplete.SetActive(false);
	}
	
}

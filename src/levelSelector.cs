/*
 * Unlocks level buttons from the stored heart count. Every ten hearts opens one more of the eight
 * levels, swapping its sprite and setting the static `isOpen`, which the level buttons read. The
 * indicator bulb moves on at 30 and 60 hearts.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelSelector : MonoBehaviour {
	private int level;
	public GameObject[] levelobjs;
	public Sprite[] image;
	/// <summary>
	/// Static so level buttons can read it without a reference; indexes 0 to 7 match `levelobjs`
	/// and `image`.
	/// </summary>
	public static bool[] isOpen;
	public GameObject[] bulbs;
	
	// Use this for initialization
	void Start () {
		level = PlayerPrefs.GetInt ("levelno", 0);
		level ++;
		// Recreated all false on each Start, so unlocked levels reflect only the current heart
		// count.
		isOpen = new bool[8];
		bulbs [0].SetActive (true);
		level = PlayerPrefs.GetInt ("levelno", level);//retrieve data
	
		openLevels ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void openLevels()
	{
		// Checks are separate ifs, so they accumulate: 35 hearts opens levels 0 to 2 and leaves
		// `bulbs[1]` showing.
		int hearts = PlayerPrefs.GetInt ("heart", 0);
		print (hearts);
		if (hearts >= 10) {
			levelobjs [0].GetComponent<Image> ().sprite = image [0];
			isOpen [0] = true;
		}
		if (hearts >= 20) {
			levelobjs [1].GetComponent<Image> ().sprite = image [1];
			isOpen [1] = true;
		}
		if (hearts >= 30) {
			levelobjs [2].GetComponent<Image> ().sprite = image [2];
			isOpen [2] = true;
			bulbs[0].SetActive(false);
			bulbs[1].SetActive(true);

		}
		if (hearts >= 40) {
			levelobjs [3].GetComponent<Image> ().sprite = image [3];
			isOpen [3] = true;
		}
		if (hearts >= 50) {
			levelobjs [4].GetComponent<Image> ().sprite = image [4];
			isOpen [4] = true;
		}
		if (hearts >= 60) {
			levelobjs [5].GetComponent<Image> ().sprite = image [5];
			isOpen [5] = true;
			bulbs[1].SetActive(false);
			bulbs[2].SetActive(true);
		}
		if (hearts >= 70) {
			levelobjs [6].GetComponent<Image> ().sprite = image [6];
			isOpen [6] = true;
		}
		if (hearts >= 80) {
			levelobjs [7].GetComponent<Image> ().sprite = image [7];
			isOpen [7] = true;
		}
	}
}

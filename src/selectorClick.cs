using UnityEngine;

public class selectorClick : MonoBehaviour {
	public int id;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Onclick()
	{
	if (id != 10) {
			if (levelSelector.isOpen [id]) {
				Application.LoadLevel (2);
			}
		} else {
			Application.LoadLevel(2);
		}
	}
}

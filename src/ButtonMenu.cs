using UnityEngine;

public class ButtonMenu : MyButton
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnMouseDown ()
	{
		// Any time scale other than 1 opens the menu that offers continuing.
		if (Time.timeScale == 1f) {
			ButtonBack.LevelNeedBack = Application.loadedLevelName;
			Application.LoadLevel ("Menu");
		} else {
			ButtonBack.LevelNeedBack = Application.loadedLevelName;
			Application.LoadLevel ("MenuWithContinues");
		}
	}
}

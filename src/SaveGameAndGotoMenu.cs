/*
 * A click asks the SaveAndLoadStage object to save, passing ClickFunction as the callback. After
 * the save, the callback pauses the game, records the current level for the back button, and loads
 * a menu scene.
 */
using UnityEngine;

public class SaveGameAndGotoMenu : MyButton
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
		GameObject.Find("SaveAndLoadStage").GetComponent<SaveAndLoadStage>().SaveStage (() => ClickFunction ());
	}
	
	void ClickFunction ()
	{
		GameObject.Find ("PlayAndPause").SendMessage ("PauseGame");
		// This is read after the PauseGame message, so it reflects any change that pause made to
		// timeScale.
		if (Time.timeScale == 1f) {
			ButtonBack.LevelNeedBack = Application.loadedLevelName;
			Application.LoadLevel ("Menu");
		} else {
			ButtonBack.LevelNeedBack = Application.loadedLevelName;
			Application.LoadLevel ("MenuWithContinues");
		}
	}
}

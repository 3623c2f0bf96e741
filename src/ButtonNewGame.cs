using UnityEngine;

public class ButtonNewGame : MyButton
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
		// Reset the game state before Main loads so the round starts fresh.
		GameCommon.ResetGame ();
		ButtonBack.LevelNeedBack = Application.loadedLevelName;
		Application.LoadLevel ("Main");
	}
}

using UnityEngine;

public class ButtonPlayAgain : MyButton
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
				// Reset the game state before Main loads, as for a new game.
				GameCommon.ResetGame ();
				ButtonBack.LevelNeedBack = Application.loadedLevelName;
				Application.LoadLevel ("Main");
		}
}

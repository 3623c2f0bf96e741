using UnityEngine;

public class ButtonContinue : MyButton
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
				// Record this scene so the back button returns here from Main.
				ButtonBack.LevelNeedBack = Application.loadedLevelName;
				Application.LoadLevel ("Main");
		}
}

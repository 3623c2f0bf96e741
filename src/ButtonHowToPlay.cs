using UnityEngine;

public class ButtonHowToPlay : MyButton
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
				// Remember this scene so the back button comes back here.
				ButtonBack.LevelNeedBack = Application.loadedLevelName;
				Application.LoadLevel ("HowToPlay");	
		}
}

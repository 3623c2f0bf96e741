using UnityEngine;

public class ButtonStore : MyButton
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
				// Remember this scene so the back button returns from Store.
				ButtonBack.LevelNeedBack = Application.loadedLevelName;
				Application.LoadLevel ("Store");	
		}
}

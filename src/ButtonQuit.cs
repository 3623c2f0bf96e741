using UnityEngine;

public class ButtonQuit : MyButton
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
				// Ignored while running in the editor.
				Application.Quit ();
		}
}

using UnityEngine;

public class ButtonBack : MyButton
{
		/// <summary>
		/// Set by the other buttons to the scene they leave from.
		/// </summary>
		public static string LevelNeedBack = "Menu";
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
				Application.LoadLevel (LevelNeedBack);
		}

}

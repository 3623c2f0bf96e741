using UnityEngine;

public class ButtonShareTwitter : MonoBehaviour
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
				// The caption is read at click time, so it shows the current top score.
				Application.OpenURL ("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL (Top5Score.Caption) + "&url=https://play.google.com/store/apps/details?id=com.a.bowgo");
		}
}

using UnityEngine;

public class ShareGoogle : MonoBehaviour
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
				// Shares only the store link; no score or caption is sent.
				Application.OpenURL ("https://plus.google.com/share?url=https://play.google.com/store/apps/details?id=com.a.bowgo");
		}
}

using UnityEngine;
using UnityEngine.Events;

public class ShowAds : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{               

				// Requires an object named AdmobManager in the loaded scene.
				GameObject.Find ("AdmobManager").SendMessage ("ShowAds");
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}

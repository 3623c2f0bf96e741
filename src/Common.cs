using UnityEngine;

public class Common : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{
	
		}
		//Check the Point is Inside Screen
		public static bool InsideHeightScreen (Vector3 CheckPoint)
		{
				// Half height shrunk to 90%, e.g. size 5 gives a band of -4.5 to 4.5.
				float Height = (Camera.main.orthographicSize * 0.9f);
				if (CheckPoint.y >= -Height && CheckPoint.y <= Height) {
						return true;
				} else {
						return false;
				}
		}
		
		public static bool InsideScreen (Vector3 CheckPoint)
		{
				float Height = (Camera.main.orthographicSize * 0.9f);
				// Width from the same 90% half height, scaled by the screen aspect.
				float Width = Height * Screen.width / Screen.height;
				if (CheckPoint.y >= -Height && CheckPoint.y <= Height) {
						if (CheckPoint.x >= -Width && CheckPoint.x <= Width) {
								return true;
						}
				}
				return false;
		}
}

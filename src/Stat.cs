using UnityEngine;

public class Stat : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{
				// Avoids dividing by zero when no shot was fired.
				if (GameCommon.ShootTotal != 0) {
						TextMesh text = GetComponent<TextMesh> ();
						// 7 hits of 9 gives 78%.
						text.text = text.text + Mathf.RoundToInt (((float)GameCommon.ShootHit / GameCommon.ShootTotal) * 100) + "%";
				} else {
						GetComponent<TextMesh> ().text += "0%";	
				}

				
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}

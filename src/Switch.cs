/*
 * An on/off toggle saved in PlayerPrefs under the key vset. Every change of state, including the
 * initial load, updates the sprite and writes 1 or 0 back.
 */
using UnityEngine;

public class Switch : MonoBehaviour
{
		bool on = false;
		[SerializeField]
		string vset;
		[SerializeField]
		Sprite spON;
		[SerializeField]
		Sprite spOFF;
		[SerializeField]
		int DefaultValue;
		// Use this for initialization
		void Start ()
		{
				// Only a stored 1 counts as on. A missing key falls back to DefaultValue, so a
				// DefaultValue of 2 reads as off and is then saved as 0.
				on = (PlayerPrefs.GetInt (vset,DefaultValue) == 1);
				
				ProcessTurn ();
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		void OnMouseDown ()
		{
				on = !on;
				ProcessTurn ();
		}

		void ProcessTurn ()
		{
				if (on) {
						TurnOn ();
				} else {
						TurnOff ();
				}
		}

		void TurnOff ()
		{
				GetComponent<SpriteRenderer> ().sprite = spOFF;
				PlayerPrefs.SetInt (vset, 0);
		}

		void TurnOn ()
		{
				GetComponent<SpriteRenderer> ().sprite = spON;
				PlayerPrefs.SetInt (vset, 1);
		}
}

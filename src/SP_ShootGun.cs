/*
 * A power-up that, on mouse release, spends one PlayerPrefs-stored charge to switch GameCommon to
 * its sped-up mode for TimeEffect seconds, then restores normal speed. The icon shows red while
 * active and dims when no charges are left.
 */
using UnityEngine;

public class SP_ShootGun : MonoBehaviour {

	public static int CountUse
	{
		get { return PlayerPrefs.GetInt ("SP_ShootGun Count", 0); }
		set { PlayerPrefs.SetInt ("SP_ShootGun Count", value); }
	}
	public float TimeEffect;
	// Update is called once per frame
	void Update () {
		if(CountUse > 0)
		{
			if(!IsInvoking("TurnOff"))
				GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			else
				GetComponent<SpriteRenderer>().color = new Color(1,0,0,0.7f);
		}
		else
		{
			GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.4f);
		}
		GetComponentInChildren<TextMesh> ().text = CountUse > 1 ? "+" + CountUse : string.Empty;
	}
	void OnMouseDown()
	{
	}
	void OnMouseUp()
	{
		if (CountUse > 0 && !IsInvoking ("TurnOff")) {
			GameCommon.SpeedUp ();
			CountUse --;
			Invoke ("TurnOff", TimeEffect);

			// Needs a scene object named ControlTutorial to receive StartTutDrag.
			GameObject.Find("ControlTutorial").SendMessage("StartTutDrag");
		}
	}
	void TurnOff()
	{
		GameCommon.NormalSpeed ();
	}

}

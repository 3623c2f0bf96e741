/*
 * A tappable power-up that spends one stored charge to rain arrows for TimeRain seconds. Charges
 * live in PlayerPrefs, so StoreManager's purchases add to the same count. Update tints the icon
 * red while the rain runs, dims it when no charges are left, and shows the count only when it is
 * above one.
 */
using UnityEngine;

public class SP_RainArrow : MonoBehaviour {
	public static int CountUse
	{
		get { return PlayerPrefs.GetInt ("SP_RainArrow Count", 0); }
		set { PlayerPrefs.SetInt ("SP_RainArrow Count", value); }
	}

	public GameObject ArrowPrefap;

	public float TimeRain;
	// Update is called once per frame
	void Update () {
		if(CountUse > 0)
		{
			if(!IsInvoking("CancelRain"))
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
		// The IsInvoking check blocks a second rain while one is spawning. Spawning repeats every
		// 0.05 seconds until CancelRain fires after TimeRain.
		if (CountUse > 0 && !IsInvoking ("RainArrow")) {
			CountUse --;
			InvokeRepeating("RainArrow",0,0.05f);
			Invoke ("CancelRain", TimeRain);
		}
	}
	void CancelRain()
	{
		CancelInvoke ("RainArrow");
	}
	void RainArrow()
	{
		float Angle = Random.Range (-51, -50);
		Vector2 mVector =new Vector2(Mathf.Cos(Angle * Mathf.Deg2Rad), Mathf.Sin(Angle * Mathf.Deg2Rad )) ;
		// Spawns above and left of the view: x lands in [-2.5w, -0.5w] and y in [1.1h, 6.8h]. For
		// example, with w=8.9, x falls between -22.2 and -4.4.
		Vector2 position = new Vector2(Random.Range(-sizeScreen.x,sizeScreen.x),Random.Range(sizeScreen.y*1.1f,sizeScreen.y*6.8f))- new Vector2(sizeScreen.x*1.5f,0);
		GameObject g =Instantiate (ArrowPrefap, new Vector3(position.x,position.y,0), Quaternion.Euler(0,0,Angle)) as GameObject;
		g.GetComponent<Arrow> ().Shoot (mVector);
	}
	private Vector2 sizeScreen
	{
		get
		{	
			// Half-width is the orthographic half-height times the screen's aspect ratio.
			return new Vector2(Camera.main.orthographicSize *Screen.width/Screen.height,Camera.main.orthographicSize);
		}
	}
}

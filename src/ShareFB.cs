/*
 * Opens a browser feed-share dialog built from AppID and the player's top-score caption.
 */
using UnityEngine;

public class ShareFB : MonoBehaviour {
	public string AppID;
	private string Caption;
	// Use this for initialization
	void Start ()
	{
		// The caption is read once here, so top-score changes made later in the same scene are not
		// shown.
		Caption = Top5Score.Caption;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnMouseDown ()
	{
		Application.OpenURL ("https://www.facebook.com/dialog/feed?"
		                     +"app_id="+AppID
		                     +"&display=popup"
		                     +"&caption="+WWW.EscapeURL (Caption)
		                     +"&link=https://play.google.com/store/apps/details?id=com.a.bowgo" +
			"&redirect_uri=https://play.google.com/store/apps/details?id=com.a.bowgo");
	}
}

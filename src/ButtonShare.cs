using UnityEngine;

public class ButtonShare : MonoBehaviour
{
		/// <summary>
		/// Template with &lt;url&gt; and &lt;title&gt; placeholders, filled with escaped values on
		/// click.
		/// </summary>
		public string FormUrlShare;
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
			string url = FormUrlShare;
			url = url.Replace ("<url>", WWW.EscapeURL ("https://play.google.com/store/apps/details?id=com.cybetor.bowgo"));
			url = url.Replace ("<title>", WWW.EscapeURL (Top5Score.Caption));
				Application.OpenURL (url);
		}
}

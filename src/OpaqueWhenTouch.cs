using UnityEngine;

public class OpaqueWhenTouch : MonoBehaviour
{
		[SerializeField]
		private Color MouseDownColor = new Color (1f, 1f, 1f, 0.5f);
		[SerializeField]
		private Color MouseUpColor=new Color(1f,1f,1f,1f);
		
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
				GetComponent<SpriteRenderer>().color=MouseDownColor;
		}
		
		/// <summary>
		/// Unity calls this even when released off the object, so the colour resets.
		/// </summary>
		void OnMouseUp(){
			GetComponent<SpriteRenderer>().color=MouseUpColor;
		}
}

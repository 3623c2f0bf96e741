using UnityEngine;

public class MyButton : MonoBehaviour
{
	public Sprite NormalSprite;
	public Sprite HoverSprite;

	// Use this for initialization
	void Start ()
	{
		// Only logs; a missing sprite is still assigned on hover or exit.
		if (NormalSprite == null || HoverSprite == null) {
			Debug.Log ("Error Sprite");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnMouseEnter ()
	{
		GetComponent<SpriteRenderer> ().sprite = HoverSprite;
	}

	protected void OnMouseExit ()
	{
			GetComponent<SpriteRenderer> ().sprite = NormalSprite;
	}
}

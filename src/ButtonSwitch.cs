using UnityEngine;

public class ButtonSwitch : MonoBehaviour {
	public Sprite Sprite1;
	public Sprite Sprite2;
	// Use this for initialization
	void Start ()
	{
		Switch ();
		Switch();//because 2 to 1
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	/// <summary>
	/// Override hook, called after each toggle.
	/// </summary>
	protected virtual void Switch()
	{
		
	}
	void OnMouseDown()
	{
		// Any sprite other than Sprite1 flips to Sprite1.
		if (GetComponent<SpriteRenderer> ().sprite == Sprite1) {
			GetComponent<SpriteRenderer> ().sprite = Sprite2;
		} else {
			GetComponent<SpriteRenderer> ().sprite = Sprite1;
		}
		Switch ();
	}
}

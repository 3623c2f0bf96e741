using UnityEngine;

/// <summary>
/// The play/pause button: Sprite1 shows while the game runs, Sprite2 while it is paused.
/// </summary>
public class PlayAndPause : ButtonSwitch
{
	protected override void Switch ()
	{
		if (GetComponent<SpriteRenderer> ().sprite == Sprite1) {
			Time.timeScale = 1f;
		} else if (GetComponent<SpriteRenderer> ().sprite == Sprite2) {
			Time.timeScale = 0f;
		}
	}

	void PauseGame ()
	{
		GetComponent<SpriteRenderer> ().sprite = Sprite2;
		Switch ();
	}

	void PlayGame ()
	{
		GetComponent<SpriteRenderer> ().sprite = Sprite1;
		Switch ();
	}
}

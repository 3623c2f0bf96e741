using UnityEngine;

public class Panel : MonoBehaviour
{
	[SerializeField]
	AudioSource music;
	[SerializeField]
	Transform ShowPosition;
	[SerializeField]
	[Range(0,1)]
	float Speed;

	Vector3 markPosition;
	
	// Use this for initialization
	void Start ()
	{
		markPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Moves a Speed fraction of the remaining gap each frame, so the rate depends on frame
		// rate.
		transform.position=Vector3.Lerp(transform.position,markPosition,Speed);
	}

	void musicPlay ()
	{
		music.Play();
	}

	void Show ()
	{
		markPosition = ShowPosition.position;
	}

}

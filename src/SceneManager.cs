/*
 * A persistent singleton that sets the global volume from the Music preference (default 1) at
 * normal time scale, and mutes otherwise.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour {
	private static bool Created = false;
	void Start () {
	if (!Created) {
			Created = true;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}

	}
	// Update is called once per frame
	void Update () {
		if (Time.timeScale == 1) {
				AudioListener.volume = PlayerPrefs.GetInt("Music", 1);
		}
		else
		AudioListener.volume = 0;

	}
}

/*
 * Shows a score that counts toward GameCommon.Score instead of jumping, playing the coin sound
 * whenever the real score changes.
 */
using UnityEngine;

public class TxtScore : MonoBehaviour {
	private int Score ;
	private int lastScore;
	public AudioSource CoinAudio;
	void Start()
	{
		lastScore =GameCommon.Score;
		Score = lastScore;
	}
	void Update () {

		// A step of 2/gap moves about two points per frame; for example, going from 10 to 20 gives
		// step 0.2 and a new value of 12. At zero gap the step is infinite, and Lerp clamps it to
		// the target.
		float step = 2f/Mathf.Abs(GameCommon.Score - Score);
		Score = Mathf.RoundToInt(Mathf.Lerp(Score,GameCommon.Score,step));


		GetComponent<TextMesh> ().text = "Score: "+ Score.ToString() ;
		if (lastScore != GameCommon.Score) {
			lastScore = GameCommon.Score;
			CoinAudio.Play();
		}
	}
}

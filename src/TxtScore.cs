using UnityEngine;

public class TxtScore : MonoBehaviour {
	private int Score ;
	private int cSC;
	public AudioSource CoinAudio;
	void Start()
	{
		cSC =GameCommon.Score;
		Score = cSC;
	}
	void Update () {

		// Moves about two points per frame; when the values match, step is infinity, which Lerp
		// clamps.
		float step = 2f/Mathf.Abs(GameCommon.Score - Score);
		Score = Mathf.RoundToInt(Mathf.Lerp(Score,GameCommon.Score,step));


		GetComponent<TextMesh> ().text = "Score: "+ Score.ToString() ;
		if (Score == GameCommon.Score) {
		}

		// The coin sound plays once for each frame where the real score changed.
		if (cSC != GameCommon.Score) {
			cSC = GameCommon.Score;
			CoinAudio.Play();
		}
	}
}

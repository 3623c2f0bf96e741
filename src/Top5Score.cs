/*
 * Keeps the five best scores in PlayerPrefs keys TopScore0 to TopScore4, highest first. Each read
 * of ListTopScore builds a new list. Start merges GameCommon.Score into the list, saves it, and
 * shows one score per line.
 */
using UnityEngine;
using System.Collections.Generic;

public class Top5Score : MonoBehaviour
{
	public TextMesh GameObjectShowText;

	static List<int> ListTopScore {
		get {
			List<int> result = new List<int> ();
			for (int i=0; i<=4; i++) {
				result.Add (PlayerPrefs.GetInt ("TopScore" + i, 0));
			}
			return result;
		}

		set {
			for (int i=0; i<=4; i++) {
				PlayerPrefs.SetInt ("TopScore" + i, value [i]);
			}
		}
	}

	// Use this for initialization
	void Start ()
	{
		ProcessScoreToTopScore (GameCommon.Score);
		GameObjectShowText.text=TopScoreToString;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void ProcessScoreToTopScore (int score)
	{
		// Take [500,300,200,100,0] with a score of 250. The first index where 250 is greater than
		// or equal to the entry is 2, so the last entry is dropped and 250 is inserted there,
		// giving [500,300,250,200,100]. A tie goes ahead of the equal entry. A lower score leaves
		// the list unchanged, but it is still written back.
		List<int> TopScore = ListTopScore;
		for (int i=0; i < TopScore.Count; i++) {
			if (score >= TopScore [i]) {
				TopScore.RemoveAt (TopScore.Count - 1);
				TopScore.Insert (i, score);
				break;
			}
		}
		ListTopScore = TopScore;
	}

	static string TopScoreToString {
		get {
			string result = string.Empty;
			foreach (int item in ListTopScore) {
				result += item + "\n";
			}
			return result;
		}
	}

	static string scTopScore {
		get {
			string result = string.Empty;
			int top = 0;
			foreach (int item in ListTopScore) {
				top++;
				// Numbers each score from 1 and separates entries with URL-escaped spaces.
				result += top + ": " + item + ".%20%20%20";
			}
			return result;
		}
	}

	public static string Caption {
		get {
			string caption = "Try and beat me, I bet you can't. haha! My Top Score: ";
			// Uses TopScore0, which holds the highest stored score.
			caption += PlayerPrefs.GetInt ("TopScore0", 0);
			return caption;
		}
	}
}

/*
 * Start fills the TextMesh with a remark chosen by grading GameCommon.Score into five bands.
 */
using UnityEngine;

public class Comment : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		GetComponent<TextMesh> ().text = GetComment (GetStar (GameCommon.Score));
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	string GetComment (int star)
	{
		switch (star) {
		case 1:
			return "Pretty birds hurt you?" ;
		case 2:
			return "Meh!";
		case 3:
			return "Getting better!";
		case 4:
			return "Nice!" ;
		case 5:
			return "Killing God!";
		default:
			return "Error";
		}
	}

	/// <summary>
	/// The bounds are inclusive at the top. For example, 1000 gives 1, 3000 gives 2, 3001 gives 3,
	/// and 20001 or more gives 5.
	/// </summary>
	int GetStar (int score)
	{
		
		if (score < 1001)
			return 1;
		if (score < 3001)
			return 2;
		if (score < 8001)
			return 3;
		if (score < 20001)
			return 4;
		return 5;
	}
}

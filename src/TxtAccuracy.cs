using UnityEngine;

public class TxtAccuracy : MonoBehaviour {
	private string defaultString;
	// Use this for initialization
	void Start () {
		// The text set in the editor is kept as a prefix for the hit/total counts.
		defaultString = GetComponent<TextMesh> ().text;
	
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<TextMesh> ().text =defaultString + GameCommon.ShootHit+"/"+ GameCommon.ShootTotal; 
	}
}

using UnityEngine;

/// <summary>
/// Has no behaviour; the click handler is empty.
/// </summary>
public class SaveGameWhenClick : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
	}
}

/*
 * Each heart child at index i lights while GameCommon.Life exceeds i and is otherwise dimmed. For
 * example, Life 2 lights children 0 and 1.
 */
using UnityEngine;

public class ShowHeart : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		for (int i = 2; i >= 0; i--) {
			if(GameCommon.Life > i)
				transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
			else
				transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.4f);
		}
	}
}

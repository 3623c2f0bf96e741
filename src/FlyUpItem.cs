/*
 * A popup that each frame drifts up at 0.4 times SpeedFallingDown, fades alpha by 1% and grows by
 * 1%, destroying itself once its x scale reaches MaxxScale.
 */
using UnityEngine;

public class FlyUpItem : MonoBehaviour {

    [SerializeField,Range(1,3)] 
    private float MaxxScale;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
    void Update()
    {
        transform.position += new Vector3(0,GameCommon.SpeedFallingDown*0.4f,0); 
        if(GetComponent<SpriteRenderer>() != null)
        GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b, GetComponent<SpriteRenderer>().color.a * 0.99f);
        if (GetComponent<TextMesh>() != null)
            GetComponent<TextMesh>().color = new Color(GetComponent<TextMesh>().color.r, GetComponent<TextMesh>().color.g, GetComponent<TextMesh>().color.b, GetComponent<TextMesh>().color.a * 0.99f); 
        // Growth compounds: from scale 1, reaching 2 takes about 70 frames.
        transform.localScale *= 1.01f;
        if (transform.localScale.x >= MaxxScale)
        {
            Destroy(gameObject);
        }
    }
}

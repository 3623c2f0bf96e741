/*
 * A bomb-arrow button whose stock of uses is kept in PlayerPrefs. Clicking it with stock and no
 * effect running sets GameCommon.BombArrow for TimeEffect seconds and uses one. Update tints it
 * white when available, translucent red while active and faded when empty.
 */
using UnityEngine;

public class SP_BoomArrow : MonoBehaviour {

    public float TimeEffect;
    public bool TurningOn { get { return CountUse>0; } }
    public static int CountUse { get { return PlayerPrefs.GetInt("SP_BoomArrow Count", 0); } set { PlayerPrefs.SetInt("SP_BoomArrow Count",value); } }
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (TurningOn)
        {
            if (!IsInvoking("TurnOff"))
            {
                GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            }
            else
            {
                GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.7f);
            }
        }
        else
        {
            GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.4f);
        }
        // The number is shown only when more than one use is stored.
        GetComponentInChildren<TextMesh>().text = CountUse > 1 ? "+" + CountUse : string.Empty;
	}
    void OnDestroy()
    {
        // Clears BombArrow so the flag does not stay set after the button is gone.
        TurnOff();
    }
    void OnMouseDown()
    {
        if (TurningOn && !IsInvoking("TurnOff"))
        {
            GameCommon.BombArrow = true;
            CountUse--;
            Invoke("TurnOff", TimeEffect);
        }
    }
    void TurnOff()
    {
        GameCommon.BombArrow = false;
        
    }
}

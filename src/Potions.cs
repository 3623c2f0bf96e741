/*
 * A potion picks a random power type 1 to 3 and shows its tint. While parented it stays still.
 * UsePower adds one to the matching SP_ count and detaches it. Once detached it rises, fades and
 * grows each frame, destroying itself at scale 2.5.
 */
using UnityEngine;

public class Potions : MonoBehaviour {

    [SerializeField]
    Color RainBow;
    [SerializeField]
    Color BombArrow;
    [SerializeField]
    Color SpeedShoot;
    int typePower;

	// Use this for initialization
    void Start()
    {
        // The int Range excludes the maximum, so typePower is 1, 2 or 3.
        typePower = UnityEngine.Random.Range(1, 4);
        SetColor();
    }

	// Update is called once per frame
    void Update()
    {
        // Only a detached potion animates; the parent carries it until then.
        if (transform.parent == null)
        {
            transform.position += new Vector3(0, GameCommon.SpeedFallingDown * 0.4f, 0);
            GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b, GetComponent<SpriteRenderer>().color.a * 0.99f);
            transform.localScale *= 1.01f;
            if (transform.localScale.x >= 2.5f)
            {
                Destroy(gameObject);
            }
        }
    }
    void SetColor()
    {
        switch (typePower)
        {
            case 1: GetComponent<SpriteRenderer>().color = RainBow; break;
            case 2: GetComponent<SpriteRenderer>().color = BombArrow; break;
            case 3: GetComponent<SpriteRenderer>().color = SpeedShoot; break;
            default: break;
        }
    }
    void UsePower()
    {
        switch (typePower)
        {
            case 1: SP_RainArrow.CountUse++; break; 
            case 2: SP_BoomArrow.CountUse++; break; 
            case 3: SP_ShootGun.CountUse++; break; 
            default: break;
        }
        // Detaching keeps the world position and starts the float-away in Update.
        transform.parent = null;
    }
}

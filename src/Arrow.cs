/*
 * Arrow flies under a Rigidbody2D once Shoot gives it an impulse, and Update turns it to face its
 * velocity. Update also destroys it when it leaves the screen bounds, or, before it has ever been
 * on screen, when it drops below the bottom edge. On touching an Enemy-tagged collider it kills
 * that enemy, or every enemy within GameCommon.RadiusBoom while GameCommon.BombArrow is set. It
 * then destroys itself and counts a hit. All shared state lives in GameCommon statics: BombArrow,
 * RadiusBoom, ComboShoot and ShootHit.
 */
using UnityEngine;

public class Arrow : MonoBehaviour
{
    private bool shooted = false;
    /// <summary>
    /// Latches true the first time the arrow is on screen and is never cleared, so the bounds check
    /// in DisappearWhenOutOfScreen applies only after that.
    /// </summary>
    private bool insidedScreen = false;
    public LayerMask EnemyLayerMask;
    public GameObject BombExplodePrefap;
    // Use this for initialization
    void Start()
    {
        
    }

    void Awake()
    {
    }
	// Update is called once per frame
    void Update()
    {
        CalInsidedScreen();
        if (insidedScreen)
        {
            DisappearWhenOutOfScreen();
        }
        else
        {
            // Before the arrow has been on screen, only falling below the bottom edge removes it,
            // so an arrow that starts off screen can still fly in.
            if (transform.position.y < -Camera.main.orthographicSize)
                Destroy(gameObject);
        }
        if (shooted)
        {
            // Rotation is updated only when both velocity components are nonzero, so purely
            // horizontal or vertical motion keeps the last angle.
            if (GetComponent<Rigidbody2D>().velocity.x != 0 && GetComponent<Rigidbody2D>().velocity.y != 0)
            {
                Vector2 velocity = GetComponent<Rigidbody2D>().velocity;
                // Vector2.Angle is unsigned (0 to 180), so the sign comes from y; a velocity of
                // (1, -1) gives 45, which becomes -45.
                if (velocity.y >= 0)
                    transform.rotation = Quaternion.Euler(0f, 0f, Vector2.Angle(new Vector2(1, 0), velocity));
                else
                    transform.rotation = Quaternion.Euler(0f, 0f, -Vector2.Angle(new Vector2(1, 0), velocity));
            }
        }
    }
    private void CalInsidedScreen()
    {
        if (!insidedScreen && Common.InsideScreen(this.transform.position))
        {
            insidedScreen = true;
        }
    }
    private void DisappearWhenOutOfScreen()
    {
        // The bounds are uneven: right at 1.2 half-widths, left at 2 half-widths, vertical at 1.2
        // half-heights; with size 5 at 16:9 that is x > 10.67, x < -17.78 or |y| > 6.
        if ((transform.position.x > 1.2f * Camera.main.orthographicSize * Screen.width / Screen.height) || (transform.position.x < -2f * Camera.main.orthographicSize * Screen.width / Screen.height) || Mathf.Abs(transform.position.y) > 1.2f * Camera.main.orthographicSize)
        {
            Destroy(gameObject);
#region Miss shoot
            // Destroy is deferred to the end of the frame, so this still runs: an
            // ArrowManShoot-tagged arrow leaving the screen resets the combo.
            if (this.tag == "ArrowManShoot")
            {
                GameCommon.ComboShoot = 0;
            }
#endregion
        }
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "Enemy")
        {
            if (GameCommon.BombArrow)
            {
                GameObject bombExplode = (GameObject)Instantiate(BombExplodePrefap, coll.transform.position, Quaternion.identity);
                bombExplode.transform.localScale = new Vector3(GameCommon.RadiusBoom,GameCommon.RadiusBoom,1);
                // get colliders in blast radius
                Collider2D[] cols = Physics2D.OverlapCircleAll(new Vector2(coll.transform.position.x,coll.transform.position.y), GameCommon.RadiusBoom, EnemyLayerMask.value);
                // The struck enemy is inside its own blast circle, so it dies through this loop
                // only if it is on EnemyLayerMask. Each collider found needs an Enemy component
                // for the Die call.
                foreach (Collider2D col in cols)
                {
                    col.gameObject.GetComponent<Enemy>().Die(); 
                }
            }
            else
            {
                coll.gameObject.GetComponent<Enemy>().Die();
            }
            Destroy(gameObject);
            // Hits are counted only while no power is active; an existing Arrow-tagged object also
            // counts as an active power.
            if(!GameCommon.UsingSuperPower)
                GameCommon.ShootHit++;
        }
    }
    public void Shoot(Vector2 forceShoot)
    {
        GetComponent<Rigidbody2D>().AddForce(forceShoot, ForceMode2D.Impulse);
        if (GameCommon.BombArrow)
        {
            GetComponent<SpriteRenderer>().color = Color.red;
        }
        // Enables the velocity-facing rotation in Update; the red tint reflects BombArrow at the
        // moment of shooting.
        shooted = true;
    }
}

/*
 * Each FixedUpdate, a bird flies left at Speed times xSpeed while zigzagging vertically, or, after
 * Die, falls straight down. It is destroyed past the outer bounds; reaching the left edge costs a
 * life and triggers the red warning. Die mutes its audio, disables the collider, adds score
 * through the GameCommon instance, triggers a child power and advances the combo count.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {

    [SerializeField]
    private int ScoreAdd;
    [SerializeField,Range(0,25)]
    private float Speed;
    [SerializeField, Range(0, 25)]
    private float SpeedFlyUp;
    [HideInInspector]
    public bool Falling;
    private bool FlyUp;
    [SerializeField, Range(0, 100)]
    private float StepFly;
    private float DataChangeFly;

    public float xSpeed = 1f;

    GameCommon gameCommon { get { return GameObject.Find("GameCommon").GetComponent<GameCommon>(); } }

	// Use this for initialization
	void Start () {
        // The serialized values are percentages per second, converted in place to distance per
        // physics step; Speed 10, width 20 and step 0.02 give 0.04 units per step.
        Speed = Time.fixedDeltaTime * CameraSize.Width * Speed / 100;
        SpeedFlyUp = Time.fixedDeltaTime * CameraSize.Height * SpeedFlyUp / 100;
        StepFly = CameraSize.Width * StepFly / 100;
        FlyUp = UnityEngine.Random.Range(0, 2) == 0;
    }
    [SerializeField] GameObject SoundBirdDying;
void FixedUpdate(){
        // The outer bound is 1.33 half-widths on x, or beyond the half-height on y.
        if (Mathf.Abs(transform.position.x) > 1.33f * Camera.main.orthographicSize * Screen.width /  Screen.height ||
            Mathf.Abs(transform.position.y) > Camera.main.orthographicSize)
        {
            Destroy(gameObject);
        }
        else
        {
            GetComponent<Animator>().SetBool("Fall", Falling);
        }
  // This check is separate from the one above, so any bird crossing the left edge, falling or not,
  // costs a life.
  if (transform.position.x <= -Camera.main.orthographicSize * Screen.width / Screen.height)
    {
        GameObject.Find("RedCoverScreen").SendMessage("Warning");
        GameCommon.LostLife();
        Destroy(gameObject);
    }
  // fly
  if (!Falling)
  {
      UpdateFly();
  }
  else if (Falling)
  {
      UpdateFall();
  }
}

void UpdateFall()
{
    transform.position += new Vector3(0,-GameCommon.SpeedFallingDown,0); 
}
void UpdateFly()
{
    ChangeDirectionFly();
    transform.position -= new Vector3(Speed * xSpeed,0, 0);
    if (FlyUp)
    {
        transform.position += new Vector3(0, SpeedFlyUp, 0);
    }
    else
    {
        transform.position -= new Vector3(0, SpeedFlyUp, 0);
    }

}
void ChangeDirectionFly()
{
    // Within 85% of the top or bottom the direction is forced away from the edge and the countdown
    // restarts.
    if (transform.position.y < CameraSize.Bottom*0.85f)
    {
        FlyUp = true;
        DataChangeFly = StepFly;
    }
    if (transform.position.y > CameraSize.Top*0.85f)
    {
        FlyUp = false;
        DataChangeFly = StepFly;
    }
    // Counts down horizontal travel using Speed without xSpeed; StepFly 2 and Speed 0.04 give a
    // random reroll every 50 steps.
    DataChangeFly -= Speed;
    if (DataChangeFly <= 0)
    {
        DataChangeFly = StepFly;
        FlyUp = UnityEngine.Random.Range(0, 2) == 0;
    }
}
public void Die()
{
    if(GetComponent<AudioSource>() != null)
        GetComponent<AudioSource>().enabled = false;
    GameObject.Instantiate(SoundBirdDying,Vector3.zero,Quaternion.identity);
    Falling = true;
    GetComponent<Collider2D>().enabled = false;
    gameCommon.InscreaseScore(ScoreAdd,transform.position);
    // Only the first child is told to UsePower, and it need not have a receiver.
    if(transform.childCount>0)
    transform.GetChild(0).gameObject.SendMessage("UsePower",SendMessageOptions.DontRequireReceiver);
    // At 5 hits the five-combo message is sent; at 10 the counter is cleared and the ten-combo
    // message is sent.
    GameCommon.ComboShoot+=1;
    if(GameCommon.ComboShoot == 5)
    {
        GameObject.Find("GameCommon").SendMessage("FiveHitCombo",transform.position);
    }else if(GameCommon.ComboShoot == 10)
    {
        GameCommon.ComboShoot = 0;
        GameObject.Find("GameCommon").SendMessage("TenHitCombo",transform.position);

    }
}
}

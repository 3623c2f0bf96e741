/*
 * Shows a bobbing TextMesh hint and pauses play through PlayAndPauseGameObject while the
 * Instruction preference is 1; once the flag is anything else the object destroys itself. The
 * touch hint starts on its own before the first click. That click hides it, resumes play and makes
 * Archer shoot. The drag hint is hidden by any moving touch. TotalPlay keeps a persistent count of
 * scene starts.
 */
using UnityEngine;

public class ControlTutorial : MonoBehaviour {

    const string strTouch = "Touch To Shoot";
    const string strDrag = "Drag To Shoot";
    [SerializeField,Range(0,1)]
    float SpeedMove;
    [SerializeField, Range(0, 0.1f)]
    float eps;
    float randY;
    int TotalTouch;
    int TotalTut;
    [SerializeField]
    GameObject PlayAndPauseGameObject;
    Vector3 p1;
    Vector3 p2;
    bool NotifyDrag = true;
    
	// Use this for initialization
	void Start () {
        // Every start bumps the persistent count; only on the very first play (count becomes 1) is
        // the tutorial flag forced on.
        TotalPlay++;
        randY = UnityEngine.Random.Range(CameraSize.Bottom, CameraSize.Top)*0.9f;
        if(TotalPlay < 2)
        {
            PlayerPrefs.SetInt("Instruction", 1);
        }
    }

    int TotalPlay
    {
        get
        {
            return PlayerPrefs.GetInt("TotalPlay", 0);
        }
        set
        {
            PlayerPrefs.SetInt("TotalPlay",value);
        }
    }
    bool RunAmin;
    int  GotoPoint = 1;
    // Update is called once per frame
    void Update () {
        // count touch
        if (Input.GetMouseButtonDown(0))
        {
            TotalTouch++;
        }

        //Notify drag
        if (PlayerPrefs.GetInt("Instruction", 1) == 1)
        {
            // TotalTouch counts clicks in this object's lifetime. RunAmin becomes true as soon as
            // the hint starts, so this fires once.
            if (!RunAmin && TotalTouch < 1)
            {
                StartTutTouch();
            }
            // The current text identifies which hint is showing.
            if (RunAmin && txt == strTouch && TotalTouch >= 1)
            {
                Disappear();
                GameObject.Find("Archer").SendMessage("ShootArrow");

            }
            if (RunAmin && txt == strDrag)
            {
                foreach (Touch touch in Input.touches)
                {
                    if (touch.phase == TouchPhase.Moved)
                    {
                        Disappear();
                    }
                }
            }
        }
        else 
        {
            Destroy(gameObject);
        }
        //Text
        if(RunAmin) {
            Amin(); 
        }
        
    }
    void StartTutDrag()
        {
            if(NotifyDrag)
            {
        txt = strDrag;
        p1 = new Vector3(0, CameraSize.Top*0.85f, 0);
        p2 = new Vector3(0, CameraSize.Bottom*0.85f, 0);
        transform.position = p1;
        RunAmin = true;
        PauseGame();
        NotifyDrag = false;
            }
        }
    void StartTutTouch()
    {
        txt = strTouch;
        p1 = new Vector3(0, UnityEngine.Random.Range(CameraSize.Bottom * 0.8f, CameraSize.Top * 0.8f), 0);
        // The bobbing range is one tenth of the camera height below the random start point.
        p2 = p1 - new Vector3(0, CameraSize.Height / 10f,0);
        transform.position = p1;
        RunAmin = true;
        PauseGame();
    }
    /// <summary>
    /// Bounces between p1 and p2. Each frame Lerp covers a SpeedMove fraction of the remaining
    /// distance, so the target is only approached; it switches once within 0.1 units. No deltaTime
    /// is used, so the step is per frame.
    /// </summary>
    void Amin()
    {
        
            if (Vector3.Distance(transform.position, p1) <= 0.1f)
            {
                GotoPoint = 2;
            }
            else if (Vector3.Distance(transform.position, p2) <= 0.1f)
            {
                GotoPoint = 1;
            }
            if (GotoPoint == 1)
            {
                transform.position = Vector3.Lerp(transform.position, p1, SpeedMove);
            }
            else if (GotoPoint == 2)
            {
                transform.position = Vector3.Lerp(transform.position, p2, SpeedMove);
            }
    }
    void Disappear()
    {
            RunAmin = false;
            txt = string.Empty;
            // Parking the object far away, rather than disabling it, keeps Update running for
            // click counting and the flag check.
            transform.position = new Vector3(9999, 9999, 0);
            PlayGame();
        
    }
    void PauseGame()
    {
        PlayAndPauseGameObject.SendMessage("PauseGame");
    }
    void PlayGame()
    {
        PlayAndPauseGameObject.SendMessage("PlayGame");
    }
    
    /// <summary>
    /// Every read or write looks up the child TextMesh again.
    /// </summary>
    string txt { get { return GetComponentInChildren<TextMesh>().text; } set { GetComponentInChildren<TextMesh>().text = value; } }
}

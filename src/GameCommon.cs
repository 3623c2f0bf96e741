/*
 * Holds game-wide state in static fields read and written by arrows, enemies, the spawner and
 * power-ups. The scene instance polls Life to load GameOver, plays the thunder sound once each
 * time all three powers become active, and spawns combo prefabs and score popups on request.
 * ResetGame restores the defaults, and SpeedUp and NormalSpeed switch the shooting rates.
 */
using UnityEngine;

public class GameCommon : MonoBehaviour {

    // default
    const int dfMultiShoot = 3;
    const bool dfBombArrow = false;
    const bool dfSpeedUpShoot = false;
    const int dfSpeedShoot = 10;
    public const float NumberAplification = 20;
    //startValue
    public static int Score;
    public static float SpeedFallingDown = 0.05f;
    public static int Life = 3;
    public static bool SpeedUpShoot;
    public static float MultiShoot = dfMultiShoot;
    public static bool BombArrow;
    public static float SpeedShoot = dfSpeedShoot;
    /// <summary>
    /// Score/50 is integer division before rounding, so Level rises in steps: Score 149 gives 2 + 6
    /// = 8.
    /// </summary>
    public static int Level { get { return Mathf.RoundToInt(Score/50)+6; } }
    public static int ComboShoot;
    public static int ShootHit;
    public static int ShootTotal;
    public static float RadiusBoom = 3f;
    [SerializeField]
    GameObject FiveHitComboPrefab;
    [SerializeField]
    GameObject TenHitComboPrefab;
    [SerializeField]
    GameObject ScoreAddFlyUpPrefab;
	// Use this for initialization
	void Start () {
        Input.multiTouchEnabled = true;
        InvokeRepeating("UpdateLose", 0, Time.fixedDeltaTime);
    }
    [SerializeField]
    GameObject SoundThunder;
    bool OldUsingAllSuperPower;
    // Update is called once per frame
    void Update()
    {
        // Edge detection: the old flag stays true until any power lapses, so the sound plays once
        // per full activation.
        if(!OldUsingAllSuperPower && UsingAllSuperPower)
        {
            OldUsingAllSuperPower = true;
            GameObject.Instantiate(SoundThunder,Vector3.zero,Quaternion.identity);
        }
        if (!UsingAllSuperPower)
        {
            OldUsingAllSuperPower = false;
        }
    }
    void UpdateLose()
    {
        if(Life <= 0)
        {
            // Cancelling first stops repeated loads while the scene changes; the current scene
            // name is stored for the back button.
            CancelInvoke("UpdateLose");
            ButtonBack.LevelNeedBack = Application.loadedLevelName;
            Application.LoadLevel("GameOver");
        }
    }
    public static void ResetGame()
    {
        if(GameObject.Find("SaveAndLoadStage") != null)
            GameObject.Find("SaveAndLoadStage").SendMessage("Reset");
        // Restores time scale, lives, score, power flags, persisted power-up counts and hit
        // counters.
        Time.timeScale = 1;
        Life = 3;
        Score = 0;
        BombArrow = dfBombArrow;
        SpeedUpShoot = dfSpeedUpShoot;
        SP_ShootGun.CountUse = 0;
        SP_RainArrow.CountUse = 0;
        SP_BoomArrow.CountUse = 0;
        ComboShoot = ShootHit = ShootTotal = 0;

        
    }
    public static void SpeedUp()
    {
        SpeedUpShoot = true;
        // Raises the shooting values from the defaults of 3 and 10.
        MultiShoot = 90;
        SpeedShoot = 30;
    }
    public static void NormalSpeed()
    {
        MultiShoot = dfMultiShoot;
        SpeedShoot = dfSpeedShoot;
        SpeedUpShoot = dfSpeedUpShoot;
    }
    //combo
    void FiveHitCombo(Vector3 spawPosition)
    {
        // spawPosition not use
        GameObject.Instantiate(FiveHitComboPrefab,Vector3.zero,Quaternion.identity);
    }
    void TenHitCombo(Vector3 spawPosition)
    {
        // spawPosition not use
        GameObject.Instantiate(TenHitComboPrefab, Vector3.zero, Quaternion.identity);
    }
    public void InscreaseScore(int addsc,Vector3 positionShowScoreAdd)
    {
        Score += addsc;
        var scoreAddFlyUp = GameObject.Instantiate(ScoreAddFlyUpPrefab, positionShowScoreAdd, Quaternion.identity) as GameObject;
        // Adding 10 shows "+10" at the given position.
        scoreAddFlyUp.GetComponent<TextMesh>().text ="+"+addsc;
    }
    /// <summary>
    /// Adds score without a popup.
    /// </summary>
    public void InscreaseScore(int addsc)
    {
        Score += addsc;
    }
    public static void LostLife()
    {
        Life--;
        // Vibrates unless the Vibration preference has been set to something other than 1; an
        // unset preference counts as on.
        if (PlayerPrefs.GetInt("Vibration", 1) == 1)
        {
            Handheld.Vibrate();
        }
    }
    /// <summary>
    /// True if any one power is active; an existing Arrow-tagged object counts as one.
    /// UsingAllSuperPower needs all three.
    /// </summary>
    public static bool UsingSuperPower { get { return GameCommon.SpeedUpShoot || GameObject.FindGameObjectWithTag("Arrow") != null || GameCommon.BombArrow; } }
    public static bool UsingAllSuperPower {get{return GameCommon.SpeedUpShoot && GameObject.FindGameObjectWithTag("Arrow") != null && GameCommon.BombArrow;}}
}

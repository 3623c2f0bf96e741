/*
 * Spawns a bird at the right screen edge, at a random height, on a timer that shortens as
 * GameCommon.Level grows, and never while five or more Enemy-tagged objects exist. After
 * NumberSpawThenSpawSparrow spawns the sparrow prefab comes out instead. Passing score thresholds
 * raises SpeedLevel, which sets the xSpeed multiplier of each new bird.
 */
using UnityEngine;
using System.Collections.Generic;


public class ControlSpawEnemy : MonoBehaviour {

    public List<GameObject> Enemies;    
    public GameObject SparrowGO;
    float RepeatTime;
    float TimeSpawed;
    int CounterBird;
    [SerializeField,Range(0,100)]
    int NumberSpawThenSpawSparrow;

    
void Start () {
        InscreaseSpeed = InscreaseSpeedEachPoint;
}
    [SerializeField]
    int InscreaseSpeedEachPoint;
    int InscreaseSpeed;
    int SpeedLevel = 1;
void FixedUpdate () {
    // Interval is 4 - sqrt(Level) clamped to [0.3, 5]; Level starts at 6, giving about 1.55 s, and
    // from Level 14 it stays at 0.3 s.
    RepeatTime = Mathf.Clamp(4 - Mathf.Sqrt(GameCommon.Level),0.3f,5);
        if (Time.time > TimeSpawed+RepeatTime)
        {
            // The timer restarts even when the cap stops the spawn, so a capped slot is skipped
            // rather than retried.
            TimeSpawed = Time.time;
            SpawEnemy();
        }
        // Each InscreaseSpeedEachPoint of score raises SpeedLevel by one, which feeds the bird
        // speed below.
        if(GameCommon.Score > InscreaseSpeed)
        {
            // Only one step per FixedUpdate; a score jump past several thresholds is caught up
            // over later ticks.
            InscreaseSpeed += InscreaseSpeedEachPoint;
            SpeedLevel++;
        }
}

    void SpawEnemy()
    {
        if (GameObject.FindGameObjectsWithTag("Enemy").Length < 5)
        {
            int enemyType = UnityEngine.Random.Range(0, Enemies.Count);
            GameObject bird ;
            Vector3 Position = new Vector3(Camera.main.orthographicSize * Screen.width /  Screen.height, UnityEngine.Random.Range(-Camera.main.orthographicSize, Camera.main.orthographicSize));
            // SpeedLevel is split into whole rounds over Enemies.Count+1 slots; e.g. 3 enemy types
            // and SpeedLevel 6 give Times 1, Remainder 2, so types 0 to 2 get 1.5 speed.
            int Times = SpeedLevel / (Enemies.Count+1);
            int   Remainder = SpeedLevel % (Enemies.Count+1);
          
            // CounterBird counts every spawn. With N = 3, the first sparrow follows 3 normal
            // birds; the reset to 0 is followed by ++, so later sparrows come after every 2. N = 0
            // makes every spawn a sparrow.
            if(CounterBird >= NumberSpawThenSpawSparrow)
            {
                CounterBird = 0;
                bird = Instantiate(SparrowGO, Position, Quaternion.identity) as GameObject;
            }
            else
            {
                bird = Instantiate(Enemies[enemyType], Position,Quaternion.identity) as GameObject;
            }
            CounterBird++;
            // The sparrow also gets its speed from the enemyType rolled above.
            bird.GetComponent<Enemy>().xSpeed = 1+Times *0.25f + (Remainder >= enemyType?0.25f:0f);
        }
    
    }
    /// <summary>
    /// Places the given prefab at (x, y, 0) with no speed setup.
    /// </summary>
    void SpawEnemy(GameObject g,float x,float y)
    {
        Instantiate(g, new Vector3(x, y, 0), Quaternion.identity);
    }
}

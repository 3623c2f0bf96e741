using UnityEngine;

/// <summary>
/// Combo bonus popup; adds its score once when spawned.
/// </summary>
public class HitCombo : MonoBehaviour {

    GameCommon gameCommon { get { return GameObject.Find("GameCommon").GetComponent<GameCommon>(); } }
    [SerializeField]
    int ScoreAdd;
// Use this for initialization
void Start () {
    gameCommon.InscreaseScore(ScoreAdd);
}
// Update is called once per frame
void Update () {
}
}

using UnityEngine;

/// <summary>
/// Requires a SaveAndLoadStage object in the scene at start.
/// </summary>
public class LoadStageGO : MonoBehaviour {

// Use this for initialization
void Start () {
    GameObject.Find("SaveAndLoadStage").SendMessage("LoadStage");
}
// Update is called once per frame
void Update () {
}
}

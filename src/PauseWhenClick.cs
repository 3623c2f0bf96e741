using UnityEngine;

/// <summary>
/// Needs a collider for OnMouseDown and a PlayAndPause object.
/// </summary>
public class PauseWhenClick : MonoBehaviour {

// Use this for initialization
void Start () {
}
// Update is called once per frame
void Update () {
}
void OnMouseDown()
{
    GameObject.Find("PlayAndPause").SendMessage("PauseGame");
}
}

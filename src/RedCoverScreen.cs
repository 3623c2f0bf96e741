using UnityEngine;

/// <summary>
/// Red flash triggered when a bird escapes.
/// </summary>
public class RedCoverScreen : MonoBehaviour {

// Use this for initialization
void Start () {
}

// Update is called once per frame
void Update () {
}
void Warning()
{
    GetComponent<Animator>().SetTrigger("Warning");
}
}

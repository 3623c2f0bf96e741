using UnityEngine;

/// <summary>
/// One-shot sound object that destroys itself after the clip length; audioClip must be set.
/// </summary>
public class PlaySound : MonoBehaviour {

    [SerializeField]
    AudioClip audioClip;
// Use this for initialization
void Start () {
    gameObject.AddComponent<AudioSource>();
    GetComponent<AudioSource>().clip = audioClip;
    GetComponent<AudioSource>().Play();
    Destroy(gameObject, audioClip.length);
}
// Update is called once per frame
void Update () {
}
}

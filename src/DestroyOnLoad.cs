using UnityEngine;

/// <summary>
/// Survives scene loads unless destroyOnLoad is set, in which case the next load removes it.
/// </summary>
public class DestroyOnLoad : MonoBehaviour {

    public bool destroyOnLoad;
// Use this for initialization
void Start () {
    DontDestroyOnLoad(gameObject);
}
// Update is called once per frame
void Update () {
}
void OnLevelWasLoaded(int level)
{
    if (destroyOnLoad)
    {
        Destroy(gameObject);
    }
}
}

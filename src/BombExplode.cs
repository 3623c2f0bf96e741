using UnityEngine;

/// <summary>
/// Explosion visual; Disappear is meant to be called when its effect ends.
/// </summary>
public class BombExplode : MonoBehaviour {

void Start () {
	
}

void Awake () {
}
// Update is called once per frame
void Update () {
}
public void Disappear()
{
    Destroy(gameObject);
}
}

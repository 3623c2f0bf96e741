/*
 * A persistent singleton that parks the scene's spawned clones and later restores them. On first
 * Start it spawns SpecialPowerPrefab once; duplicate instances destroy themselves. SaveStage flags
 * each clone through DestroyOnLoad, pushes it to z -9999, records it, then runs the callback.
 * LoadStage returns recorded clones to z 0 and re-enables destroyOnLoad, while Reset destroys them
 * instead.
 */
using UnityEngine;
using System.Collections.Generic;

public class SaveAndLoadStage : MonoBehaviour {
	[SerializeField]
	private GameObject SpecialPowerPrefab;
	private List<GameObject> ListGameObject;

	public static bool Created = false;
	
	void Start () {
		if (!Created) {
			Created = true;
			DontDestroyOnLoad(gameObject);
			InitFunction();
		}
		else
		{
			Destroy(gameObject);
		}
	}
	void InitFunction()
	{
		Instantiate (SpecialPowerPrefab,SpecialPowerPrefab.transform.position,SpecialPowerPrefab.transform.rotation);
		ListGameObject = new List<GameObject> ();
	}
	// Update is called once per frame
	void Update () {
	
	}
	public void SaveStage(UnityEngine.Events.UnityAction call)
	{
		foreach (GameObject g in  FindObjectsOfType<GameObject>()) {
			// An object that its DestroyOnLoad already keeps (the power panel) stays out of the stage.
			if(isClone(g) && !(g.GetComponent<DestroyOnLoad>() != null && !g.GetComponent<DestroyOnLoad>().destroyOnLoad))
			{
				// Adding -z-9999 always lands at z -9999. For example, z=3 gives 3-3-9999.
				g.transform.position+= new Vector3(0,0,-g.transform.position.z-9999);
				if(g.GetComponent<DestroyOnLoad>() == null)
				{
					g.AddComponent<DestroyOnLoad>();
				}

				g.GetComponent<DestroyOnLoad>().destroyOnLoad = false;
				ListGameObject.Add(g);
			}
		
		}
		call ();
	}
	public void LoadStage()
	{
		// The list is null until InitFunction runs, so nothing is restored before then.
		if (ListGameObject == null)
			return;
		foreach (GameObject g in ListGameObject ) {
			if(g == null)continue;
			// Restores z to 0, not to the clone's z before saving.
			g.transform.position+= new Vector3(0,0,-g.transform.position.z);
			g.GetComponent<DestroyOnLoad>().destroyOnLoad = true;
		}
		ListGameObject.Clear();
	}
	bool isClone(GameObject g)
	{
		// Any name containing "(Clone)", which Instantiate appends, counts as spawned.
		if(g.name.IndexOf("(Clone)") != -1)
		{
			return true;
		}
		return false;
	}
	void Reset()
	{
		if (ListGameObject == null)
			return;
		foreach (GameObject g in ListGameObject ) {
			if(g != null)
				Destroy(g);
		}
		ListGameObject.Clear ();
	}
}

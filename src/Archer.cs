/*
 * Aims and fires arrows toward the mouse. Update asks PressFire whether the player fired and, only
 * while Time.timeScale is 1, calls ShootArrow. ShootArrow turns Body to the aim angle, plays the
 * Shoot trigger and spawns an arrow launched with VectorShoot. CanShoot then stays false until
 * AllowShoot runs after a delay set by GameCommon.SpeedShoot.
 */
using UnityEngine;

public class Archer : MonoBehaviour
{
		public Transform Body;
		public GameObject Arrow;
		public Transform PointShoot;
		const float maxForceShoot = 0.1f;
		const float minForceShoot = 0.09f;

		bool CanShoot = true;

		// Use this for initialization
		void Start ()
		{
	
		}

		void AllowShoot ()
		{
				CanShoot = true;
		}

		// Update is called once per frame
		void Update ()
		{
				if (PressFire) {
						if (Time.timeScale == 1f) {
								ShootArrow ();
						}
				}
		}

		float forceShoot {
				get {
						// Distance divided by 50, then clamped to 0.09–0.1. A distance of 4.75
						// gives 0.095, and any distance under 4.5 gives 0.09.
						return Mathf.Clamp (Vector3.Distance (MousePos, PointShoot.transform.position) / 50, minForceShoot, maxForceShoot);
				}
		}

		Vector2 VectorShoot {
				get {
						return new Vector2 (Mathf.Cos (angle * Mathf.Deg2Rad), Mathf.Sin (angle * Mathf.Deg2Rad)) * forceShoot;
				}
		}

		Vector3 MousePos {
				get {
						return Camera.main.ScreenToWorldPoint (Input.mousePosition) - Camera.main.transform.position;
				}
		}

		float angle {
				get {
						float result = 0;
						// Vector3.Angle is unsigned (0–180), so the sign comes from whether the
						// mouse is above PointShoot. The result is clamped to ±60, so 150 becomes
						// 60.
						if (MousePos.y>PointShoot.position.y) {
								result = Vector3.Angle (new Vector3 (100f, 0f, 0f), MousePos-PointShoot.position);
						} else {
								result = -Vector3.Angle (new Vector3 (100f, 0f, 0f), MousePos-PointShoot.position);
						}

						return Mathf.Clamp (result, -60f, 60f);
				}
		}

		void ShootArrow ()
		{
				if (CanShoot) { 
						Body.eulerAngles = new Vector3 (0, 0, angle);
						// The trigger fires even when the arrow limit blocks spawning, but the
						// cooldown starts only once an arrow is spawned.
						GetComponent<Animator> ().SetTrigger ("Shoot");
						if (GameObject.FindGameObjectsWithTag ("ArrowManShoot").Length < GameCommon.MultiShoot) {
								GameObject newArrow = Instantiate (Arrow, PointShoot.position, Quaternion.Euler (0, 0, angle)) as GameObject;
								newArrow.GetComponent<Arrow> ().Shoot (VectorShoot * GameCommon.NumberAplification);
								CanShoot = false;
								// With SpeedShoot 2, the next shot is allowed after 0.5 s.
								Invoke ("AllowShoot", 1f / GameCommon.SpeedShoot);
								if (!GameCommon.UsingSuperPower)
										GameCommon.ShootTotal++;
						}

				}
		}

		bool PressFire {
				get {
						Collider2D HitObject = Physics2D.OverlapPoint (Camera.main.ScreenToWorldPoint (Input.mousePosition) - Camera.main.transform.position);
						// Clicks on Button-tagged colliders never fire. With SpeedUpShoot, holding
						// the button fires on every frame that the cooldown allows.
						if (HitObject == null || (HitObject != null && HitObject.tag != "Button")) {
						
								if (GameCommon.SpeedUpShoot) {
										return Input.GetMouseButton (0);
								} else {
										return Input.GetMouseButtonDown (0);
								}
						}
						return false;
				}
		}

}

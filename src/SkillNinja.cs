/*
 * Moves a spawned projectile along its facing at 2 units per second while spinning it. When it
 * touches the player, the ground or a blocking object, it is destroyed at once, except the
 * "Phi(Clone)" instance, which turns off its collider, shows the effect object and is destroyed
 * 0.15 s later.
 */
using UnityEngine;
using System.Collections;

public class SkillNinja : MonoBehaviour
{
	public static SkillNinja skill;
	float speed;
	public GameObject hieuung;
	public BoxCollider2D box;
	public float damskill;
	private void Awake ()
	{
		skill = this;	
	}
	// Use this for initialization
	void Start ()
	{
		speed = 2f;
		if (gameObject.name == "Phi(Clone)") {
			box = GetComponent<BoxCollider2D> ();
		}
		// Points the projectile toward vt3: a lower x gives the 190 degree y turn, a higher x
		// gives none, and an equal x keeps the prefab's rotation. Translate moves along this local
		// right.
		if (Player.playController.vt3.x < gameObject.transform.position.x) {
			transform.localRotation = Quaternion.Euler (0, 190, 0);
		} else if (Player.playController.vt3.x > gameObject.transform.position.x) {
			transform.localRotation = Quaternion.Euler (0, 0, 0);
		}
	}

	IEnumerator wait ()
	{
		yield return new WaitForSeconds (0.15f);
		Destroy (gameObject);
	}
	
	void FixedUpdate ()
	{
		transform.Translate (Vector3.right * speed * Time.deltaTime);
		transform.Rotate (900 * Time.deltaTime, 0f, 0f);
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
		// && binds tighter than ||, so this covers two cases, each needing checkPhongThu: the
		// projectile is right of a player at rotation 0, or left of a player at rotation 190.
		// damskill is set on every trigger, whatever the tag.
		if (gameObject.transform.position.x > Player.playController.transform.position.x && Player.playController.transform.localRotation == Quaternion.Euler (0, 0, 0) && Player.playController.checkPhongThu == true || gameObject.transform.position.x < Player.playController.transform.position.x && Player.playController.transform.localRotation == Quaternion.Euler (0, 190, 0) && Player.playController.checkPhongThu == true) {
			damskill = 0;// phi khong gay sat thuong
		} else {
			damskill = 0.025f;// phi gay sat thuong
		}

		if (coll.gameObject.tag == "Player" || coll.gameObject.tag == "Ground" || coll.gameObject.tag == "PhongThu") {
			if (gameObject.name == "Phi(Clone)") {
				box.enabled = false;
				hieuung.SetActive (true);
				StartCoroutine (wait ());
			} else {
				Destroy (gameObject);
			}
		} 
	}
}

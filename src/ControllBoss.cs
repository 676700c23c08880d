/*
 * Drives a boss enemy in a 2D fight. Each frame it reads the player's position through
 * Player.playController and the boss health through HpBoss.Hp.HpDich.fillAmount, then turns to
 * face the player, picks an animator "state" integer and walks toward the player. Once health runs
 * out it plays a per-boss death and fades out. The GameObject tag (Boss Level3, 5, 10, 15 or 30)
 * selects the ranges, damage and animations. OnTriggerEnter2D counts hits into bigattack, dam,
 * dacao and checkSkillDanChoi and subtracts health, Update reads those counters to choose states,
 * and short coroutines clear them. RandomSpeed rewrites rd every two seconds, and an rd of 0 or 3
 * makes the boss stand still.
 */
using UnityEngine;
using System.Collections;

public class ControllBoss : MonoBehaviour {
	/// <summary>
	/// Set in Awake to the instance that awoke last, so with several bosses in the scene only that
	/// one is reachable through it.
	/// </summary>
	public static ControllBoss ctrlBoss;
	/// <summary>
	/// Update rewrites this to 0 or 2 every frame, so a value entered in the Inspector lasts only
	/// until the first frame.
	/// </summary>
	public float SpeedMoveDich ;
	int i;
	/// <summary>
	/// Target point for MoveTowards, rebuilt each frame from the player's child object.
	/// </summary>
	Vector3 vec3;
	Animator myanimator;
	public bool checkSpeed;
	Rigidbody2D rigi;
	/// <summary>
	/// Gates the facing, animation and movement block in Update; Start and the alive branch at the
	/// end of Update both set it true.
	/// </summary>
	public bool checkDie;
	/// <summary>
	/// Alpha used while dying: starts at 1, loses 0.3 per second, and the boss is destroyed once
	/// alpha is 0.5 or less.
	/// </summary>
	float HideColor;
	/// <summary>
	/// Attack child switched on and off to enable the boss's attack; Level10 toggles it by range,
	/// the other bosses by the player's guard.
	/// </summary>
	public GameObject AttackChil;
	/// <summary>
	/// True when the boss is turned to Y 190, false at identity. It is updated near the end of
	/// Update, so the guard check and knockback use the facing from the previous frame.
	/// </summary>
	bool checkRotation;
	/// <summary>
	/// Counts contacts with colliders tagged "Player"; at 3 or more the skill state is chosen, and
	/// a coroutine clears the count after one second.
	/// </summary>
	private int checkSkillDanChoi;
	/// <summary>
	/// False from a hit until DanchoiBiDanh resumes; states 0 to 3 need it true, and hurt state 4
	/// needs it false.
	/// </summary>
	bool checkBidanh;
	/// <summary>
	/// Hits in the current combo, capped at 3 by the trigger code; states 0 to 3 need it at 2 or
	/// less, and reaching 2 schedules a reset after 0.7 s.
	/// </summary>
	int bigattack ;
	/// <summary>
	/// Counts "Dam" hits; it grows only while bigattack is below 3, a value of 2 picks hurt state
	/// 4, and 3 triggers knockback and a reset.
	/// </summary>
	int dam;
	/// <summary>
	/// Counts "Da Thap" and "Da Cao" hits under the same bigattack cap; 3 selects state 5 for
	/// Level3 and knockback on "Da Cao".
	/// </summary>
	int dacao;
	public GameObject vonglua;
	/// <summary>
	/// Shown only while the health fill is exactly 0.
	/// </summary>
	public GameObject DieBoss;
	/// <summary>
	/// Random integer from 0 to 9 written by RandomSpeed; 0 and 3 mean idle and no movement.
	/// </summary>
	public int rd ;
	// Use this for initialization
	void Awake () {
		// Assigned in Awake so that Start methods on other objects can already reach ctrlBoss.
		ctrlBoss = this;
		checkRotation = false;
	}
	void Start () {
		checkBidanh = true;
		// rd stays at its default 0, which also means idle, until the first call runs; after that
		// it changes every 2 s.
		InvokeRepeating ("RandomSpeed",0f, 2f);
		HideColor = 1f;
		checkDie = true;
		// The Rigidbody2D is used only to set knockback velocity in OnTriggerEnter2D.
		rigi = gameObject.GetComponent<Rigidbody2D> ();
		checkSpeed = false;
		myanimator = gameObject.GetComponent<Animator> ();
	}
	// Update is called once per frame
	void Update () {
		// Exact equality, so a tiny positive fill that the death branch below (at or under
		// 0.0000001) already treats as dead does not show DieBoss.
		if (HpBoss.Hp.HpDich.fillAmount == 0) {//die Check
			DieBoss.SetActive (true);
		} else {
			DieBoss.SetActive (false);
		}
		if (ManagerAll.manager.checkGameOverMenu) {
			// Destroy takes effect at the end of the frame, so the rest of this Update still runs
			// once.
			Destroy (gameObject);
		}
		//Debug check mau khoang cach boss va player
		Debug.DrawLine (Player.playController.vt3,gameObject.transform.position,Color.yellow);
		// Every range check below uses this one distance to the player's vt3 position.
		float distance = Vector2.Distance (Player.playController.vt3, gameObject.transform.position);//khoang cach boss va player
		// Example: with rd 5, distance 1.2 and the player grounded, speed is 0; at the same
		// distance with the player in the air, speed is 2.
		if (rd == 0 || rd == 3 || rd!= 0 && rd!= 3 &&distance < 1.8f && Player.playController.ground) {
			SpeedMoveDich = 0;
		} else {
			SpeedMoveDich = 2f;
		}
		if (checkDie) {
			if (HpBoss.Hp.HpDich.fillAmount > 0) {
				if (gameObject.tag != "Boss Level10") {
					// AttackChil is turned off when the player guards (checkPhongThu) within 2
					// units and the player's rotation pairs with the boss's as identity with not
					// flipped, or Y 190 with flipped; in every other case it is on.
					if ((Player.playController.transform.localRotation == Quaternion.Euler (0, 0, 0) && !checkRotation && distance <= 2 && Player.playController.checkPhongThu) || (Player.playController.transform.localRotation == Quaternion.Euler (0, 190, 0) && checkRotation && distance <= 2 && Player.playController.checkPhongThu)) {
						AttackChil.SetActive (false);
					} else {
						AttackChil.SetActive (true);
					}
				}

				// The boss faces the player by switching between two fixed rotations, and Level10
				// uses the opposite pair. Later checks compare against these exact Euler values,
				// so changing 190 here means changing every comparison too.
				if (Player.playController.vt3.x < gameObject.transform.position.x) {
					if(gameObject.tag == "Boss Level10"){
						gameObject.transform.localRotation = Quaternion.Euler (0, 190, 0);
					}else{
					gameObject.transform.localRotation = Quaternion.Euler (0, 0, 0);
					}
				} else {
					if(gameObject.tag == "Boss Level10"){
						gameObject.transform.localRotation = Quaternion.Euler (0, 0, 0);
					}else{
					gameObject.transform.localRotation = Quaternion.Euler (0, 190, 0);
					}
				}
			}
			//rotation boss
			//check boss skill.
			if (bigattack >= 2) {
				// A new coroutine starts on each frame the count stays at 2 or more; each waits
				// 0.7 s and then zeroes it.
				StartCoroutine (CheckBigAttack ());
			}
		
			if (dacao >= 3 || dam >= 3) {
				// DacaoDam runs until its zero-second wait and resumes on a later frame, so the
				// state switch below still sees the count at 3 this frame, which is how state 5
				// gets picked.
				StartCoroutine (DacaoDam ());
			}
		
			// Death tilts (Z 190 or 120) fail this test, so after Level15 or Level10 dies the
			// animator state is no longer written here.
			if (transform.localRotation == Quaternion.Euler (0, 190, 0) || transform.localRotation == Quaternion.Euler (0, 0, 0)) {
				switch (gameObject.tag) {
				case "Boss Level3":
					// Level3 priority: idle on rd 0 or 3, walk at 2.5 or more, close attack at 2.5
					// or less with the player grounded, skill when checkSkillDanChoi reaches 3,
					// hurt when just hit with dam at 2, then state 5 when dacao is 3. Example: rd
					// 5, distance 3 and all counters at zero give state 1. If nothing matches, the
					// previous state stays.
					if (rd == 0 && checkSkillDanChoi < 3 && checkBidanh && bigattack <= 2 || rd == 3 && checkSkillDanChoi < 3 && checkBidanh && bigattack <= 2) {
						myanimator.SetInteger ("state", 0);

					} else if (rd != 0 && rd != 3 && distance >= 2.5f && checkSkillDanChoi < 3 && checkBidanh && bigattack <= 2) {
						myanimator.SetInteger ("state", 1);
	
					} else if (rd != 0 && rd != 3 && distance <= 2.5f && Player.playController.ground && checkSkillDanChoi < 3 && checkBidanh && bigattack <= 2) {
						myanimator.SetInteger ("state", 2);

					} else if (checkSkillDanChoi >= 3 && checkBidanh && bigattack <= 2) {
						myanimator.SetInteger ("state", 3);

					} else if (distance <= 2.5f && !checkBidanh && dam == 2) {
						myanimator.SetInteger ("state", 4);
	
					} else if (dacao == 3) {
						myanimator.SetInteger ("state", 5);

					}
					print (checkSkillDanChoi);
					print (bigattack);
					break;
				case "Boss Level15":
					// Level15 has only two states: attack within 3.5 units while the player is
					// grounded and rd is not 0 or 3, otherwise idle.
					if(distance<=3.5f&&Player.playController.ground&&rd!=0&&rd!=3){
						myanimator.SetInteger ("state", 1);
					}else{
						myanimator.SetInteger ("state", 0);
					}
					break;
				case "Boss Level10":
					// Level10 drives AttackChil instead of the animator, with a reach of 6 units.
					if(distance<=6&&Player.playController.ground&&rd!=0&&rd!=3){
						AttackChil.SetActive(true);
					}else{
						AttackChil.SetActive(false);
					}
					break;
				case "Boss Level5":
					// Level5 splits idle by rd (0 gives state 0, 3 gives state 7) and uses 1.8 as
					// its range. Its skill branch picks state 6 for rd 1, 4, 6 or 8 and state 3
					// for rd 2, 5, 7 or 9; with rd 0 or 3 that branch sets nothing.
					if (rd == 0 && checkSkillDanChoi < 3 && checkBidanh && bigattack <= 2 || rd == 3 && checkSkillDanChoi < 3 && checkBidanh && bigattack <= 2) {
						if (rd == 0) {
							myanimator.SetInteger ("state", 0);
						} else if (rd == 3) {
							myanimator.SetInteger ("state", 7);
						}
					} else if (rd != 0 && rd != 3 && distance >= 1.8f && checkSkillDanChoi < 3 && checkBidanh && bigattack <= 2) {
						myanimator.SetInteger ("state", 1);
					} else if (rd != 0 && rd != 3 && distance <= 1.8f && Player.playController.ground && checkSkillDanChoi < 3 && checkBidanh && bigattack <= 2) {
						myanimator.SetInteger ("state", 2);
					} else if (checkSkillDanChoi >= 3 && checkBidanh && bigattack <= 2 ) {
						if (rd == 1 || rd == 4 || rd == 6 || rd == 8) {
							myanimator.SetInteger ("state", 6);
						} else if (rd == 2 || rd == 5 || rd == 7 || rd == 9) {
							myanimator.SetInteger ("state", 3);
						}
					} else if (distance <= 1.8f && !checkBidanh && dam == 2) {
						myanimator.SetInteger ("state", 4);
					} 
					break;
				case "Boss Level30":
					// Same order as Level3 but without skill state 3.
					if (rd == 0 && checkSkillDanChoi < 3 && checkBidanh && bigattack <= 2 || rd == 3 && checkSkillDanChoi < 3 && checkBidanh && bigattack <= 2) {
						myanimator.SetInteger ("state", 0);

					} else if (rd != 0 && rd != 3 && distance >= 2.5f && checkSkillDanChoi < 3 && checkBidanh && bigattack <= 2) {
						myanimator.SetInteger ("state", 1);
	
					} else if (rd != 0 && rd != 3 && distance <= 2.5f && Player.playController.ground && checkSkillDanChoi < 3 && checkBidanh && bigattack <= 2) {
						myanimator.SetInteger ("state", 2);

					}  else if (distance <= 2.5f && !checkBidanh && dam == 2) {
						myanimator.SetInteger ("state", 4);
	
					} else if (dacao == 3) {
						myanimator.SetInteger ("state", 5);

					}
					break;
				}
			}
			//Boss move skill;
			switch (gameObject.tag) {
			case "Boss Level3":
				// The target x is always 1.5 to the right of the player's child object, whichever
				// side the boss is on. It keeps the boss's own y and z, so movement is horizontal
				// only. At speed 2 and a 0.02 s frame, the boss moves 0.04 units per frame.
				vec3 = new Vector3 (Player.playController.ChildrenObj.transform.position.x+1.5f, gameObject.transform.position.y, gameObject.transform.position.z);

				// The walk threshold of 2.5 matches the distance at which Level3's animator
				// switches to the walk state.
				if (distance >= 2.5f && rd != 0 && rd != 3 && HpBoss.Hp.HpDich.fillAmount > 0.0000001f) {
					transform.position = Vector3.MoveTowards (transform.position, vec3, SpeedMoveDich * Time.deltaTime);
				}
				break;
			case"Boss Level15":
				vec3 = new Vector3 (Player.playController.ChildrenObj.transform.position.x+2f, gameObject.transform.position.y, gameObject.transform.position.z);
				// Level15 aims 2 units right of the player and stops within 3.5, which matches its
				// attack range.
				if (distance >= 3.5f && rd != 0 && rd != 3 && HpBoss.Hp.HpDich.fillAmount > 0.0000001f) {
					transform.position = Vector3.MoveTowards (transform.position, vec3, SpeedMoveDich * Time.deltaTime);
				} 
				break;
			case"Boss Level5":
				vec3 = new Vector3 (Player.playController.ChildrenObj.transform.position.x+1.5f, gameObject.transform.position.y, gameObject.transform.position.z);
				// Level5 walks beyond 1.5, but its speed is zero below 1.8 while the player is
				// grounded, so between 1.5 and 1.8 it moves only while the player is in the air.
				if (distance >= 1.5f && rd != 0 && rd != 3 && HpBoss.Hp.HpDich.fillAmount > 0.0000001f) {
					transform.position = Vector3.MoveTowards (transform.position, vec3, SpeedMoveDich * Time.deltaTime);
				} 
				break;
			case"Boss Level10":
				vec3 = new Vector3 (Player.playController.ChildrenObj.transform.position.x+1.5f, gameObject.transform.position.y, gameObject.transform.position.z);
				// Level10 closes in only until it is within its 6-unit attack range.
				if (distance >= 6f && rd != 0 && rd != 3 && HpBoss.Hp.HpDich.fillAmount > 0.0000001f) {
					transform.position = Vector3.MoveTowards (transform.position, vec3, SpeedMoveDich * Time.deltaTime);
				} 
				break;
			case"Boss Level30":
				vec3 = new Vector3 (Player.playController.ChildrenObj.transform.position.x+1.5f, gameObject.transform.position.y, gameObject.transform.position.z);
				if (distance >= 2.5f && rd != 0 && rd != 3 && HpBoss.Hp.HpDich.fillAmount > 0.0000001f) {
					transform.position = Vector3.MoveTowards (transform.position, vec3, SpeedMoveDich * Time.deltaTime);
				} 
				break;
			}
		}
		//check Rotation Attck
		if (gameObject.transform.localRotation == Quaternion.Euler (0, 0, 0)) {
			checkRotation = false;
		} else if (gameObject.transform.localRotation == Quaternion.Euler (0, 190, 0)) {
			checkRotation = true;
		}
		// This branch runs on every frame until the object is destroyed, so the per-tag death
		// steps and coroutine starts repeat each frame.
		if (HpBoss.Hp.HpDich.fillAmount <= 0.0000001f) {
			Destroy (vonglua);
			switch (gameObject.tag) {
			case "Boss Level3":
				// Level3 holds death state 5, and stateAnimator freezes the animator 0.9 s later.
				myanimator.SetInteger("state",5);
				StartCoroutine (stateAnimator());
				break;
			case"Boss Level15":
				gameObject.transform.localRotation = Quaternion.Euler (0, 0, 190);
				myanimator.enabled = false;
				break;
			case"Boss Level5":
				myanimator.SetInteger("state",5);
				StartCoroutine (stateAnimatorDoVat());
				break;
			case"Boss Level30":
				myanimator.SetInteger("state",5);
				StartCoroutine (stateAnimatorDoVat());
				break;
			case"Boss Level10":
				if (Player.playController.vt3.x < gameObject.transform.position.x) {
					// Level10 is tilted 120 degrees around Z while keeping the side it faces the
					// player from.
					gameObject.transform.localRotation = Quaternion.Euler (0, 190,120);
				} else {
					gameObject.transform.localRotation = Quaternion.Euler (0, 0, 120);
				}
				myanimator.enabled = false;
				break;
			}
			AttackChil.SetActive (false);
			// Example: fading from 1 to 0.5 at 0.3 per second takes about 1.67 s before Destroy
			// runs.
			HideColor -= 0.3f * Time.deltaTime;
			gameObject.GetComponent<SpriteRenderer> ().color = new Color (GetComponent<SpriteRenderer> ().color.r, GetComponent<SpriteRenderer> ().color.g, GetComponent<SpriteRenderer> ().color.b, HideColor);
			if (gameObject.GetComponent<SpriteRenderer> ().color.a <= 0.5f) {
				Destroy (gameObject);
			}

		} else {
			checkDie = true;
		}
	}
	/// <summary>
	/// Disabling the animator leaves the last death frame on screen.
	/// </summary>
	IEnumerator stateAnimator(){
		yield return new WaitForSeconds (0.9f);
		myanimator.enabled = false;
	}
	/// <summary>
	/// Same freeze with a 0.6 s delay, used by Level5 and Level30.
	/// </summary>
	IEnumerator stateAnimatorDoVat(){
		yield return new WaitForSeconds (0.6f);
		myanimator.enabled = false;
	}
	void OnTriggerEnter2D(Collider2D coll){

		// The outer switch is on the boss tag and the inner one on the hitting collider's tag.
		// Each hit removes a base amount plus ManagerAll.manager.tangAttackboss: 0.015 for Level30
		// and Level15, 0.05 for Level3, 0.035 for Level5 and 0.02 for Level10. Example: Level3
		// with no bonus goes from 1.0 to empty in 20 hits.
		switch (gameObject.tag) {

		case "Boss Level30":
			
			switch (coll.tag) {

			case "Dam":
				
				// bigattack and dam rise together and only while bigattack is below 3, so one
				// combo adds at most three to dam before CheckBigAttack zeroes bigattack.
				if (bigattack < 3) {
					bigattack++;
					dam++;
				}
				// The skill sound depends on the counter in ButtonEvent, not on this boss's
				// counters.
				if (ButtonEvent.btn.checkskilldam >= 3) {
					SoundGame.soundGame.PlaySoundDamSkill ();
				}
				checkBidanh = false;
				// checkBidanh turns true again once the zero-second wait in DanchoiBiDanh resumes.
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.015f+ManagerAll.manager.tangAttackboss;

				// Knockback happens when the remaining fill is no more than one hit's damage, or
				// on the third Dam hit. x is +4 when not flipped, which is when the player is on
				// the left, and -4 when flipped, so the push is away from the player; y gains 2.
				// Example: a fill of 0.01 after a 0.015 hit triggers it.
				if (HpBoss.Hp.HpDich.fillAmount <= 0.015f+ManagerAll.manager.tangAttackboss && checkRotation == false||checkRotation == false && dam ==3) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y + 2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.015f+ManagerAll.manager.tangAttackboss && checkRotation || checkRotation && dam ==3) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y +2f);
				}

				break;


			case "Da Thap":
				if (bigattack < 3) {
					bigattack++;
					dacao++;
				}
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.015f+ManagerAll.manager.tangAttackboss;

				// "Da Thap" knocks the boss back only when health is low and never because of the
				// hit count.
				if (HpBoss.Hp.HpDich.fillAmount <= 0.015f+ManagerAll.manager.tangAttackboss && checkRotation == false) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y + 2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.015f+ManagerAll.manager.tangAttackboss && checkRotation) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y + 2f);
				}
		
				break;

			case "Da Cao":

				if (bigattack < 3) {
					bigattack++;
					dacao++;
				}
				// "Da Cao" plays its sound on every hit, unlike "Dam", which checks the button
				// counter.
				SoundGame.soundGame.PlaySoundDaSkill ();
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.015f+ManagerAll.manager.tangAttackboss;

				// Also knocks back on the third "Da Cao" or "Da Thap" hit, since both feed dacao.
				if (HpBoss.Hp.HpDich.fillAmount <= 0.015f+ManagerAll.manager.tangAttackboss && checkRotation == false||checkRotation == false && dacao ==3 ) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y + 2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.015f+ManagerAll.manager.tangAttackboss && checkRotation ||checkRotation && dacao ==3 ) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y + 2f);
				}
		
				break;

			case "Phong Thu":
		
				break;

			case "Player":

				// Each contact adds one; a coroutine starts at 3 and at every contact after it.
				checkSkillDanChoi++;

				if (checkSkillDanChoi >= 3) {
					StartCoroutine (CheckSkillDanchoi ());
				}
				break;

			}
			break;

		case "Boss Level3":
			
			switch (coll.tag) {

			case "Dam":
				
				if (bigattack < 3) {
					bigattack++;
					dam++;
				}
				if (ButtonEvent.btn.checkskilldam >= 3) {
					SoundGame.soundGame.PlaySoundDamSkill ();
				}
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				// Level3 loses 0.05 plus the bonus per hit, the largest base damage of the five
				// bosses.
				HpBoss.Hp.HpDich.fillAmount -= 0.05f+ManagerAll.manager.tangAttackboss;

				if (HpBoss.Hp.HpDich.fillAmount <= 0.05f+ManagerAll.manager.tangAttackboss && checkRotation == false||checkRotation == false && dam ==3) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y + 2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.05f+ManagerAll.manager.tangAttackboss && checkRotation||checkRotation && dam ==3) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y+2f);
				}

				break;


			case "Da Thap":
				if (bigattack < 3) {
					bigattack++;
					dacao++;
				}
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.05f+ManagerAll.manager.tangAttackboss;

				if (HpBoss.Hp.HpDich.fillAmount <= 0.05f+ManagerAll.manager.tangAttackboss && checkRotation == false) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y + 2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.05f+ManagerAll.manager.tangAttackboss && checkRotation) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y + 2f);
				}
		
				break;

			case "Da Cao":

				if (bigattack < 3) {
					bigattack++;
					dacao++;
				}
				SoundGame.soundGame.PlaySoundDaSkill ();
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.05f+ManagerAll.manager.tangAttackboss;

				if (HpBoss.Hp.HpDich.fillAmount <= 0.05f+ManagerAll.manager.tangAttackboss && checkRotation == false||checkRotation == false && dacao ==3) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y + 2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.05f+ManagerAll.manager.tangAttackboss && checkRotation||checkRotation && dacao ==3) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y + 2f);
				}
		
				break;

			case "Phong Thu":
		
				break;

			case "Player":

				checkSkillDanChoi++;

				if (checkSkillDanChoi >= 3) {
					StartCoroutine (CheckSkillDanchoi ());
				}
				break;

			}
			break;
		// Level15 has no "Player" case, so its checkSkillDanChoi is never incremented.
		case "Boss Level15":
			
			switch (coll.tag) {

			
			case "Dam":

				if (bigattack < 3) {
					bigattack++;
					dam++;
				}
				if (ButtonEvent.btn.checkskilldam >= 3) {
					SoundGame.soundGame.PlaySoundDamSkill ();
				}
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.015f+ManagerAll.manager.tangAttackboss;

				if (HpBoss.Hp.HpDich.fillAmount <= 0.015f+ManagerAll.manager.tangAttackboss && checkRotation == false || checkRotation == false && dam ==3) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y+ 2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.015f+ManagerAll.manager.tangAttackboss && checkRotation||checkRotation && dam ==3) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y +2f);
				}

				break;


			case "Da Thap":

				if (bigattack < 3) {
					bigattack++;
					dacao++;
				}
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.015f+ManagerAll.manager.tangAttackboss;

				if (HpBoss.Hp.HpDich.fillAmount <= 0.015f+ManagerAll.manager.tangAttackboss && checkRotation == false) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y + 2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.015f+ManagerAll.manager.tangAttackboss && checkRotation) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y + 2f);
				}
		
				break;

			case "Da Cao":

				if (bigattack < 3) {
					bigattack++;
					dacao++;
				}
				SoundGame.soundGame.PlaySoundDaSkill ();
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.015f+ManagerAll.manager.tangAttackboss;

				if (HpBoss.Hp.HpDich.fillAmount <= 0.015f+ManagerAll.manager.tangAttackboss && checkRotation == false || checkRotation == false && dacao ==3) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y + 2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.015f+ManagerAll.manager.tangAttackboss && checkRotation || checkRotation && dacao ==3) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y + 2f);
				}
		
				break;

			case "Phong Thu":
		
				break;

			}
			break;

		case "Boss Level5":
			
			switch (coll.tag) {

			
			case "Dam":
				
				if (bigattack < 3) {
					bigattack++;
					dam++;
				}
				if (ButtonEvent.btn.checkskilldam >= 3) {
					SoundGame.soundGame.PlaySoundDamSkill ();
				}
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				// Level5 loses 0.035 plus the bonus per hit.
				HpBoss.Hp.HpDich.fillAmount -= 0.035f+ManagerAll.manager.tangAttackboss;

				if (HpBoss.Hp.HpDich.fillAmount <= 0.035f+ManagerAll.manager.tangAttackboss && checkRotation == false||checkRotation == false && dam ==3) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y+2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.035f+ManagerAll.manager.tangAttackboss && checkRotation||checkRotation && dam ==3) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y +2f);
				}

				break;


			case "Da Thap":
				
				if (bigattack < 3) {
					bigattack++;
					dacao++;
				}
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.035f+ManagerAll.manager.tangAttackboss;

				if (HpBoss.Hp.HpDich.fillAmount <= 0.035f+ManagerAll.manager.tangAttackboss && checkRotation == false) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y + 2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.035f+ManagerAll.manager.tangAttackboss && checkRotation) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y + 2f);
				}
		
				break;

			case "Da Cao":

				if (bigattack < 3) {
					bigattack++;
					dacao++;
				}
				SoundGame.soundGame.PlaySoundDaSkill ();
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.035f+ManagerAll.manager.tangAttackboss;

				if (HpBoss.Hp.HpDich.fillAmount <= 0.035f+ManagerAll.manager.tangAttackboss && checkRotation == false||checkRotation == false && dacao ==3) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y+2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.035f+ManagerAll.manager.tangAttackboss && checkRotation || checkRotation && dacao ==3) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y +2f);
				}
		
				break;

			case "Phong Thu":
		
				break;

			case "Player":

				checkSkillDanChoi++;

				if (checkSkillDanChoi >= 3) {
					StartCoroutine (CheckSkillDanchoi ());
				}
				break;

			}
			break;

		case "Boss Level10":
			
			switch (coll.tag) {

			case "Dam":
				//attack boss
				if (bigattack < 3) {
					bigattack++;
					dam++;
				}
				if (ButtonEvent.btn.checkskilldam >= 3) {
					SoundGame.soundGame.PlaySoundDamSkill ();
				}
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.02f+ManagerAll.manager.tangAttackboss;

				// The signs are reversed because Level10's facing pair is reversed, so the push
				// still points away from the player.
				if (HpBoss.Hp.HpDich.fillAmount <= 0.02f+ManagerAll.manager.tangAttackboss && checkRotation == false|| checkRotation == false && dam ==3) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y + 2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.02f+ManagerAll.manager.tangAttackboss && checkRotation||checkRotation && dam ==3) {
					rigi.velocity = new Vector2 (4, rigi.velocity.y +2f);
				}

				break;


			case "Da Thap":
				//attack boss
				if (bigattack < 3) {
					bigattack++;
					dacao++;
				}

				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.02f+ManagerAll.manager.tangAttackboss;

				if (HpBoss.Hp.HpDich.fillAmount <= 0.02f+ManagerAll.manager.tangAttackboss && checkRotation == false) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y + 2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.02f+ManagerAll.manager.tangAttackboss && checkRotation) {
					rigi.velocity = new Vector2 (4, rigi.velocity.y + 2f);
				}
		
				break;

			case "Da Cao":

				if (bigattack < 3) {
					bigattack++;
					dacao++;
				}

				SoundGame.soundGame.PlaySoundDaSkill ();
				checkBidanh = false;
				StartCoroutine (DanchoiBiDanh ());
				HpBoss.Hp.HpDich.fillAmount -= 0.02f+ManagerAll.manager.tangAttackboss;

				if (HpBoss.Hp.HpDich.fillAmount <= 0.02f+ManagerAll.manager.tangAttackboss && checkRotation == false||checkRotation == false && dacao ==3) {
					rigi.velocity = new Vector2 (-4f, rigi.velocity.y+2f);
				} else if (HpBoss.Hp.HpDich.fillAmount <= 0.02f+ManagerAll.manager.tangAttackboss && checkRotation||checkRotation && dacao ==3) {
					rigi.velocity = new Vector2 (4f, rigi.velocity.y +2f);
				}
		
				break;

			case "Phong Thu":
		
				break;

			case "Player":

				checkSkillDanChoi++;

				if (checkSkillDanChoi >= 3) {
					StartCoroutine (CheckSkillDanchoi ());
				}
				break;

			}
			break;

		}
	}
	/// <summary>
	/// OnDisable also runs when the object is destroyed, so every deactivation or Destroy counts
	/// toward NumberDeadly. Each boss sets CheckLevelBoss to its level.
	/// </summary>
	void OnDisable(){
		// A tag that is not one of the five leaves CheckLevelBoss as it was.
		if (gameObject.tag == "Boss Level3") {
			Player.playController.CheckLevelBoss = 3;
		} else if (gameObject.tag == "Boss Level5") {
			Player.playController.CheckLevelBoss = 5;
		} else if (gameObject.tag == "Boss Level10") {
			Player.playController.CheckLevelBoss = 10;
		} else if (gameObject.tag == "Boss Level15") {
			Player.playController.CheckLevelBoss = 15;
		} else if (gameObject.tag == "Boss Level30") {
			Player.playController.CheckLevelBoss = 30;
		}
		ManagerAll.NumberDeadly++;
	}
	IEnumerator CheckSkillDanchoi(){
		// Every coroutine started at 3 or more clears the count one second after its own start.
		yield return new WaitForSeconds (1f);
		checkSkillDanChoi = 0;
	}
	IEnumerator DanchoiBiDanh(){
		// The zero-second wait resumes on a later frame, which keeps checkBidanh false for the
		// current frame's Update.
		yield return new WaitForSeconds (0f);
		checkBidanh = true;
	}
	IEnumerator CheckBigAttack(){
		// The first of these coroutines to finish zeroes bigattack; later ones find it already
		// reset or mid-count.
		yield return new WaitForSeconds (0.7f);
		bigattack = 0;
	}
	IEnumerator DacaoDam(){
		yield return new WaitForSeconds (0f);
		// Only counters at 3 or more are cleared, so with dam at 3 and dacao at 1, dacao keeps its
		// value.
		if(dacao >= 3){
			dacao = 0;
		}
		if (dam >= 3) {
			dam = 0;
		}
	}
	void RandomSpeed(){
		// The integer overload excludes the upper bound, so rd is 0 to 9; two of the ten values
		// mean idle, about one interval in five.
		rd = Random.Range (0, 10);
	}
}

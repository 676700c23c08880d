/*
 * Drives the player character. In the physics step it handles movement and jumping from
 * ButtonEvent.btn flags. Each frame it handles camera follow, facing, animation speed, attack hit
 * objects and level-win checks, and it takes damage from tagged triggers. HpPlayer.fillAmount is
 * the health all of these share. While it is 0, movement and per-frame handling stop and the death
 * particles show. The hit that brings health down to the threshold also starts StopTime. The
 * SkeletonAnimation name acts as state: only "run" and "nhay" allow movement, attack names enable
 * matching damge objects, and "die" blocks movement, facing and attack handling. Other classes
 * reach this instance through the static playController.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class Player : MonoBehaviour {
	/// <summary>
	/// Set in Awake to the instance that woke most recently; MenuGameControll uses it to reset the
	/// level counters.
	/// </summary>
	public static Player playController;
	public Camera cm;
	public float speed;
	public Vector3 vt3;
	public GameObject ChildrenObj;
	
	public SkeletonAnimation myaimation;
	public Rigidbody2D rigi;
	CircleCollider2D circle;
	BoxCollider2D box;
	public float GroundCheckradius;
	public Transform GroundCheck;
	public LayerMask whatIsground;
	public bool ground;
	public bool checkNhay;
	
	/// <summary>
	/// Attack hit objects indexed by animation: 0 "dam", 1 "da2", 2 "da", 3 "phongthu". Update
	/// needs at least four entries.
	/// </summary>
	public GameObject[] damge;
	/// <summary>
	/// Its fillAmount, from 0 to 1, is the player's health.
	/// </summary>
	public Image HpPlayer;
	public bool checkrotation;
	public bool checkPhongThu;
	public GameObject PotisionCoin;
	public GameObject PotisionHp;
	/// <summary>
	/// World-space points under the coin and HP anchors, refreshed each frame in Update.
	/// </summary>
	public Vector3 vec0;
	public Vector3 vec1;
	/// <summary>
	/// Progress counters compared with per-level targets in Update; MenuGameControll resets both to
	/// 0.
	/// </summary>
	public int CheckLevel;
	public int CheckLevelBoss;
	public GameObject GameWin;
	public GameObject PraticDiePlayer;
	static Dictionary<string, int> br;
	static Dictionary<string, int> bs;
	private float width = 1280;
	private float height = 800;
	
	void Awake()
	{
		circle = GetComponent<CircleCollider2D> ();
		box = GetComponent<BoxCollider2D> ();
		rigi = GetComponent<Rigidbody2D> ();
		playController = this;
		checkrotation = false;
	}
	
	// Use this for initialization
	void Start () {
		checkPhongThu = false;
		checkNhay = false;
		// Forces an aspect ratio of 1.6 (1280 by 800) on the main camera.
		Camera.main.aspect = width / height;
		myaimation= gameObject.GetComponent<SkeletonAnimation>();
	}
	void FixedUpdate()
	{
		// Once health reaches 0, ground checks, movement and jumping are all skipped.
		if (HpPlayer.fillAmount>0) 
		{
			// Grounded when any collider on whatIsground overlaps the circle at GroundCheck.
			ground = Physics2D.OverlapCircle (GroundCheck.position,GroundCheckradius,whatIsground); 
			
			// While airborne, both colliders become triggers, so they pass through solid colliders
			// and only report trigger events; on the ground, normal collisions resume.
			if (ground==false) 
			{
				circle.isTrigger=true;
				box.isTrigger=true;
			}else if(ground==true){
				circle.isTrigger=false;
				box.isTrigger=false;
			}
			
			if (myaimation.AnimationName!="die") 
			{
				// Both directions translate along local right. Update turns the body to 190
				// degrees for left, so local right then points roughly to world left (cos 190 is
				// about -0.98). Movement happens only in "run" or "nhay", so attacks and idle keep
				// the player in place.
				if (ButtonEvent.btn.MovePlayerleft&&speed!=0) {
					if (ButtonEvent.btn.CheckMove&&ground&&speed!=0) 
					{
						myaimation.AnimationName = "run";
					}
					if (myaimation.AnimationName=="run"||myaimation.AnimationName=="nhay") {
						transform.Translate (Vector3.right *speed*Time.deltaTime);
					}
					
				}else if(ButtonEvent.btn.MovePlayerright&&speed!=0){
					if (ButtonEvent.btn.CheckMove&&ground&&speed!=0) 
					{
						myaimation.AnimationName = "run";
					}
					if (myaimation.AnimationName=="run"||myaimation.AnimationName=="nhay") {
						transform.Translate (Vector3.right *speed*Time.deltaTime);
					}
					
				}
				// A jump sets the velocity to (0, 8), dropping any horizontal velocity, and turns
				// ChildrenObj to match the facing. After 0.2 s, MoveUp switches the animation to
				// "nhay".
				if (ButtonEvent.btn.MovePlayerUp&&ground) 
				{
					if (gameObject.transform.localRotation==Quaternion.Euler(0,0,0))
					{
						ChildrenObj.transform.localRotation=Quaternion.Euler(0,0,0);
						rigi.velocity = new Vector2 (0,8f);
					}else{
						ChildrenObj.transform.localRotation=Quaternion.Euler(0,190,0);
						rigi.velocity = new Vector2 (0,8f);
					}
					StartCoroutine(MoveUp());
				}
			}
		}	
	}
	
	
	void Update () {
		// Treats the anchor positions as screen coordinates, with z as depth, and maps them into
		// world space through cm.
		vec0 = cm.ScreenToWorldPoint (new Vector3 (PotisionCoin.transform.position.x,
		                                           PotisionCoin.transform.position.y,PotisionCoin.transform.position.z));
		vec1 = cm.ScreenToWorldPoint (new Vector3 (PotisionHp.transform.position.x,
		                                           PotisionHp.transform.position.y,PotisionHp.transform.position.z));
		// Death particles show only while health is exactly 0.
		if(HpPlayer.fillAmount==0)
		{
			PraticDiePlayer.SetActive(true);
		}else{
			PraticDiePlayer.SetActive(false);
		}
		if(HpPlayer.fillAmount>0)
		{
			// Win table: each clicklevel has a CheckLevel target, and levels 3, 5, 10, 15 and 30
			// also need CheckLevelBoss to equal the level. For example, level 3 wins at CheckLevel
			// 8 with CheckLevelBoss 3. A winning block runs again on every frame its condition
			// still holds.
			if (ManagerAll.clicklevel==1&&CheckLevel==5) 
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}else if(ManagerAll.clicklevel==2&&CheckLevel==5)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}else if(ManagerAll.clicklevel==3&&CheckLevel==8&&CheckLevelBoss==3)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}else if(ManagerAll.clicklevel==4&&CheckLevel==8)//game win Level 4
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}else if(ManagerAll.clicklevel==5&&CheckLevel==9&&CheckLevelBoss==5)//game win Level 5
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}
			else if(ManagerAll.clicklevel==6&&CheckLevel==10)//game win Level 6
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}
			else if(ManagerAll.clicklevel==7 &&CheckLevel==12)//game win Level 7
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}
			else if(ManagerAll.clicklevel==8 &&CheckLevel==15)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}
			else if(ManagerAll.clicklevel==9 &&CheckLevel==17)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}
			else if(ManagerAll.clicklevel==10 &&CheckLevel==14&&CheckLevelBoss==10)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}
			else if(ManagerAll.clicklevel==11 &&CheckLevel==10)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}
			else if(ManagerAll.clicklevel==12 &&CheckLevel==12)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}
			else if(ManagerAll.clicklevel==13 &&CheckLevel==14)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}
			else if(ManagerAll.clicklevel==14 &&CheckLevel==15)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}
			else if(ManagerAll.clicklevel==15 &&CheckLevel==15&&CheckLevelBoss==15)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}
			
			
			// A second chain starts here. Since clicklevel holds a single value, at most one
			// branch across both chains fires. Levels 22 and 23 share the target 23.
			if(ManagerAll.clicklevel==16 &&CheckLevel==16)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}  
			else if(ManagerAll.clicklevel==17 &&CheckLevel==17)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}  
			else if(ManagerAll.clicklevel==18 &&CheckLevel==18)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}  
			else if(ManagerAll.clicklevel==19 &&CheckLevel==19)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			}  
			else if(ManagerAll.clicklevel==20 &&CheckLevel==20)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			} 
			else if(ManagerAll.clicklevel==21 &&CheckLevel==21)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			} 
			else if((ManagerAll.clicklevel==22||ManagerAll.clicklevel==23) &&CheckLevel==23)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			} 
			else if(ManagerAll.clicklevel==24 &&CheckLevel==24)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			} 
			else if(ManagerAll.clicklevel==25 &&CheckLevel==25)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			} 
			
			else if(ManagerAll.clicklevel==26 &&CheckLevel==26)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			} 
			else if(ManagerAll.clicklevel==27 &&CheckLevel==27)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			} 
			else if(ManagerAll.clicklevel==28 &&CheckLevel==28)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			} 
			else if(ManagerAll.clicklevel==29 &&CheckLevel==29)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			} 
			else if(ManagerAll.clicklevel==30 &&CheckLevel==30&&CheckLevelBoss==30)
			{
				SoundGame.soundGame.PlaySoundGameWin();
				if (ManagerAll.manager.CheckGameSetting==false) {
					SoundMain.checkSoundMain = false;
				}
				GameWin.SetActive(true);
			} 
			
			
			
			// vt3 takes a copy of ChildrenObj's world position.
			vt3= new Vector3 (ChildrenObj.transform.position.x,
			                  ChildrenObj.transform.position.y,ChildrenObj.transform.position.z);
			// The camera follows the player's x within ±15.96351, using the position from before
			// this frame's player clamp. The player is then held within ±23.66862. For example, x
			// = 30 puts the camera at 15.96351 and the player at 23.66862.
			cm.transform.position = new Vector3 (Mathf.Clamp (gameObject.transform.position.x, -15.96351f
					                                                  ,15.96351f),
			                                     cm.transform.position.y,cm.transform.position.z);
			gameObject.transform.position = new Vector3 (Mathf.Clamp (gameObject.transform.position.x, -23.66862f, 23.66862f), 
			                                             gameObject.transform.position.y,gameObject.transform.position.z);
			if (myaimation.AnimationName!="die") 
			{
				// Playback speed per animation: "da2" runs 4.5 times as fast, "dam" 4 times,
				// "nhay" 3.5 times, "da" twice, and "dungim" or any unlisted name at 1.
				if (myaimation.AnimationName=="dungim") 
				{
					myaimation.timeScale = 1f;
				}
				else if(myaimation.AnimationName=="nhay")
				{
					myaimation.timeScale = 3.5f;
				}else if(myaimation.AnimationName=="da")
				{
					myaimation.timeScale = 2f;
				}else if(myaimation.AnimationName=="da2")
				{
					myaimation.timeScale = 4.5f;
				}else if(myaimation.AnimationName=="dam")
				{
					myaimation.timeScale = 4f;
				}else{
					myaimation.timeScale = 1f;
				}
				// The idle animation plays only with no move input, on the ground, and checkNhay
				// false. checkNhay is set true while a side button is held and on death.
				if (ButtonEvent.btn.CheckMove==false&&ground==true&&checkNhay==false) 
				{
					myaimation.AnimationName = "dungim";
				}
				// Pressing left turns the body to 190 degrees and sets checkrotation; pressing
				// right turns it to 0 and clears checkrotation. With neither pressed, the facing
				// stays as it was.
				if (ButtonEvent.btn.MovePlayerleft)
				{
					transform.localRotation = Quaternion.Euler (0,190,0);
					checkrotation = true;
				}else if (ButtonEvent.btn.MovePlayerright)
				{
					transform.localRotation = Quaternion.Euler (0,0,0);
					checkrotation = false;
				}
				
				// Rotates only damge[1] through damge[Length-2]: to 190 degrees when the body
				// faces right, and to 12 when it faces left. With four entries, this covers
				// indices 1 and 2.
				for (int i = 1; i < damge.Length-1; i++) 
				{
					if (gameObject.transform.localRotation==Quaternion.Euler(0,0,0))
					{
						damge [i].transform.localRotation = Quaternion.Euler (0, 190, 0);
					}else{
						damge [i].transform.localRotation = Quaternion.Euler (0, 12, 0);
					}
				}
				// Each attack animation enables its own hit object, and any other animation
				// disables all of them. Hit objects therefore stay on until the animation leaves
				// the attack names.
				switch (myaimation.AnimationName) {
				case "dam":
					damge [0].SetActive (true);break;
				case "da2":
					damge [1].SetActive (true);break;
				case "da":
					damge [2].SetActive (true);break;
				case "phongthu":
					damge [3].SetActive (true);break;
					
					
				default:for (int i = 0; i < damge.Length; i++) {
						damge [i].SetActive (false);
					}
					break;
				}
			}
		}
	}
	/// <summary>
	/// Runs 0.2 s after the upward velocity is applied, then switches the animation to "nhay".
	/// </summary>
	IEnumerator MoveUp()
	{
		yield return new WaitForSeconds (0.2f);
		myaimation.AnimationName = "nhay";
	}
	/// <summary>
	/// WaitForSeconds counts scaled time, so the one-second wait ends before Time.timeScale is set
	/// to 0. At that point the game-over sound plays, Panel[4] shows, and scaled time and physics
	/// freeze.
	/// </summary>
	IEnumerator StopTime()
	{
		yield return new WaitForSeconds (1);
		if (ManagerAll.manager.CheckGameSetting==false) {
			SoundMain.checkSoundMain = false;
		}
		SoundGame.soundGame.PlaySoundGameOver();
		ManagerAll.manager.Panel[4].SetActive (true);
		Time.timeScale = 0;
	}
	void OnTriggerEnter2D(Collider2D coll)
	{
		
		// Each tagged hit removes a fixed share of the bar, and every hit is 0.005 smaller when
		// ManagerAll.NumberDefense is 270. For example, "DanChoiDam" takes 0.02, or 0.015 with
		// defense, so a full bar lasts 50 or about 67 such hits. Ninja hits subtract
		// SkillNinja.skill.damskill in the same way.
		switch (coll.tag) {
		case "DogAttack":SoundGame.soundGame.PlaySoundDam();
			if(ManagerAll.NumberDefense==270){HpPlayer.fillAmount-=0.01f;}else{HpPlayer.fillAmount-=0.015f;} break;
		case "DanChoiDam":SoundGame.soundGame.PlaySoundDam();
			if(ManagerAll.NumberDefense==270){HpPlayer.fillAmount-=0.015f;}else{HpPlayer.fillAmount-=0.02f;} break;
		case "DanChoiSkill":SoundGame.soundGame.PlaySoundDam();
			if(ManagerAll.NumberDefense==270){HpPlayer.fillAmount-=0.02f;}else{HpPlayer.fillAmount-=0.025f;} break;
		case "DamgeDovat":SoundGame.soundGame.PlaySoundDam();
			if(ManagerAll.NumberDefense==270){HpPlayer.fillAmount-=0.02f;}else{HpPlayer.fillAmount-=0.025f;} break;
		case "DamgeNvNghien":SoundGame.soundGame.PlaySoundDam();
			if(ManagerAll.NumberDefense==270){HpPlayer.fillAmount-=0.02f;}else{HpPlayer.fillAmount-=0.025f;} break;	
		case "DamgeNinja":SoundGame.soundGame.PlaySoundDamNinja();
			if(ManagerAll.NumberDefense==270){HpPlayer.fillAmount-=(SkillNinja.skill.damskill-0.005f);}
			else{HpPlayer.fillAmount-=(SkillNinja.skill.damskill);} break;		
		}	
		// Death is checked after this hit's damage, so the hit that empties the bar starts it.
		if (HpPlayer.fillAmount<=0.00001)
		{
			
			// StopTime shows the game-over panel one second later. The non-looping "die" animation
			// stops movement, facing and attack handling in both update loops.
			StartCoroutine(StopTime());
			myaimation.loop = false;
			checkNhay=true;
			myaimation.AnimationName="die";
		}
	}
}

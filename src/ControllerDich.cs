/*
 * Drives one enemy whose behaviour is chosen by its GameObject tag: Dog, DanChoi, Do Vat, Nv
 * Nghien or Ninja. Each frame, Update sets the speed from the random roll rd, turns to face the
 * player, picks an animator state or attack child, and steps toward a point beside the player.
 * Once the Hp image is empty, Update plays a tag-specific death, fades the sprite and destroys the
 * object. OnTriggerEnter2D turns hits tagged Dam, Da Thap and Da Cao into Hp loss, combo counts in
 * bigattack, dam and dacao, and knockback, while touches from the Player tag build
 * checkSkillDanChoi. Update reads those counters and starts the coroutines that reset them, and
 * OnDisable drops loot chosen by rd and adds to the kill and level counters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ControllerDich : MonoBehaviour
{
    /// <summary>
    /// Static handle overwritten by each enemy as it wakes, so with several enemies alive it refers
    /// only to the one that woke last.
    /// </summary>
    public static ControllerDich ctrlDich;
    /// <summary>
    /// Recomputed every frame in Update: 0 on an idle roll or when standing near a grounded player,
    /// otherwise 2 world units per second, which is fed to MoveTowards.
    /// </summary>
    public float SpeedMoveDich;
    int i;
    /// <summary>
    /// Movement target, rebuilt each frame at an x offset from the player's ChildrenObj while
    /// keeping this enemy's own y and z, so movement is horizontal only.
    /// </summary>
    Vector3 vec3;
    Animator myanimator;
    public bool checkSpeed;
    /// <summary>
    /// Health is kept as this image's fillAmount, from 1 (full) down to 0. Hits subtract from it,
    /// and at or below 0.0000001 Update runs the death branch.
    /// </summary>
    public Image Hp;
    Rigidbody2D rigi;
    /// <summary>
    /// Gates the alive logic in Update; it is set true in Start and again on every frame while
    /// health remains.
    /// </summary>
    public bool checkDie;
    public GameObject CanvasHp;
    /// <summary>
    /// Alpha for the death fade. It starts at 1 and drops 0.3 per second once the enemy is dead.
    /// </summary>
    float HideColor;
    /// <summary>
    /// Child object that carries the enemy's attack. Non-Ninja enemies hide it while the player
    /// defends toward them, and Ninja shows it only within 6 units.
    /// </summary>
    public GameObject AttackChil;
    /// <summary>
    /// Cached facing: false at Euler(0,0,0) and true at Euler(0,190,0). The knockback direction in
    /// OnTriggerEnter2D and the defence check in Update both read it.
    /// </summary>
    bool checkRotation;
    /// <summary>
    /// Counts touches from colliders tagged Player. At 2 or more the special-attack animation can
    /// play, and from 3 on each touch starts a reset one second later.
    /// </summary>
    int checkSkillDanChoi;
    /// <summary>
    /// False right after a hit until DanchoiBiDanh sets it back. The hurt animation branches
    /// require it to be false, and the normal ones require it to be true.
    /// </summary>
    bool checkBidanh;
    /// <summary>
    /// Combo hit count. The guards in OnTriggerEnter2D stop it from rising past 3, and from 2 on
    /// Update starts CheckBigAttack, which zeroes it after 0.7 seconds.
    /// </summary>
    int bigattack;
    /// <summary>
    /// Counts Dam hits, but only while bigattack is below 3. Reaching 3 gives knockback, and
    /// DacaoDam then clears it.
    /// </summary>
    int dam;
    /// <summary>
    /// Counts Da Thap and Da Cao hits under the same bigattack guard. Reaching 3 selects the
    /// knockdown state 5, and DacaoDam then clears it.
    /// </summary>
    int dacao;
    /// <summary>
    /// Random roll from 0 to 9. The values 0 and 3 make the enemy stand idle, and SpawmVT reads the
    /// current value to pick a drop.
    /// </summary>
    public int rd;
    /// <summary>
    /// Prefabs instantiated by SpawmVT at the enemy's position when it is disabled.
    /// </summary>
    public GameObject vtCoin;
    public GameObject vtHp;

    void Awake()
    {
        ctrlDich = this;

        checkRotation = false;
    }
    void Start()
    {
        checkBidanh = true;
        // Rolls rd right away and then every 2 seconds, so idle and moving phases change in
        // 2-second steps.
        InvokeRepeating("RandomSpeed", 0f, 2f);
        HideColor = 1f;
        checkDie = true;
        // Used only to set knockback velocity in OnTriggerEnter2D.
        rigi = gameObject.GetComponent<Rigidbody2D>();
        checkSpeed = false;
        myanimator = gameObject.GetComponent<Animator>();
    }
    void Update()
    {
        // Destroy takes effect at the end of the frame, so the rest of this Update still runs.
        // Destruction also fires OnDisable, so loot and kill counts update here too.
        if (ManagerAll.manager.checkGameOverMenu == true)
        {
            Destroy(gameObject);
        }
        // Draws in the Scene view only and has no effect on play.
        Debug.DrawLine(Player.playController.vt3, gameObject.transform.position, Color.yellow);
        // Distance to the player's vt3 point, used by every range check below. The thresholds
        // differ by tag: 1.8 for DanChoi and Do Vat, 2 for Nv Nghien, 2.5 for Dog and 6 for Ninja.
        float distance = Vector2.Distance(Player.playController.vt3, gameObject.transform.position);
        // Speed is 0 on an idle roll (0 or 3), or when within 1.8 of a grounded player. For
        // example, rd 5 at distance 1.2 stops the enemy if the player is grounded, but gives speed
        // 2 while the player is in the air.
        if (rd == 0 || rd == 3 || (rd != 0 && rd != 3 && distance < 1.8f && Player.playController.ground == true))
        {
            SpeedMoveDich = 0f;
        }
        else
        {
            SpeedMoveDich = 2f;

        }
        if (checkDie == true)
        {
            // Facing and the defence check run only while health remains, so a dead enemy keeps
            // the pose set in the death branch.
            if (Hp.fillAmount > 0)
            {
                if (gameObject.tag != "Ninja")
                {
                    // AttackChil is hidden when the player defends within 3 units while the
                    // player's rotation matches this enemy's: both at 0, or both at 190. If the
                    // player defends without a match, nothing changes, because the else branch
                    // fires only when the player is not defending.
                    if (Player.playController.transform.localRotation == Quaternion.Euler(0, 0, 0) && checkRotation == false && distance <= 3 && Player.playController.checkPhongThu == true || Player.playController.transform.localRotation == Quaternion.Euler(0, 190, 0) && checkRotation == true && distance <= 3 && Player.playController.checkPhongThu == true)
                    {
                        AttackChil.SetActive(false);
                    }
                    else if (Player.playController.checkPhongThu == false)
                    {
                        AttackChil.SetActive(true);

                    }
                }
                // Faces the player by choosing Y rotation 0 or 190. Ninja uses the opposite
                // pairing from the other tags, so every later check that reads rotation is
                // reversed for Ninja.
                if (Player.playController.vt3.x < gameObject.transform.position.x)
                {
                    if (gameObject.tag == "Ninja")
                    {
                        gameObject.transform.localRotation = Quaternion.Euler(0, 190, 0);
                    }
                    else
                    {
                        gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    }
                }
                else
                {
                    if (gameObject.tag == "Ninja")
                    {
                        gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    }
                    else
                    {
                        gameObject.transform.localRotation = Quaternion.Euler(0, 190, 0);

                    }
                }
            }
            // Fires on every frame while the count stays at 2 or more, so several resets can be
            // pending at once. The first one to finish zeroes bigattack.
            if (bigattack >= 2)
            {
                StartCoroutine(CheckBigAttack());
            }
            // Also fires every frame while a counter is at 3. DacaoDam clears only the counters
            // that are still at 3 when it resumes.
            if (dacao >= 3 || dam >= 3)
            {
                StartCoroutine(DacaoDam());
            }
            // Animation and attack choices apply only at one of the two upright rotations, which
            // rules out the tilted poses set at death.
            if (transform.localRotation == Quaternion.Euler(0, 190, 0) || transform.localRotation == Quaternion.Euler(0, 0, 0))
            {
                switch (gameObject.tag)
                {
                    // Dog plays state 1 within 2.5 units of a grounded player on a moving roll,
                    // and state 0 otherwise.
                    case "Dog":
                        if (distance <= 2.5f && Player.playController.ground == true && rd != 0 && rd != 3)
                        {
                            myanimator.SetInteger("state", 1);
                        }
                        else
                        {
                            myanimator.SetInteger("state", 0);
                        }
                        break;
                    // Ninja attacks at range. Its attack child is shown only within 6 units of a
                    // grounded player on a moving roll.
                    case "Ninja":
                        if (distance <= 6f && Player.playController.ground == true && rd != 0 && rd != 3)
                        {
                            AttackChil.SetActive(true);
                        }
                        else
                        {
                            AttackChil.SetActive(false);
                        }
                        break;
                    // The branches are tried in order, and the first match wins: idle 0 on roll 0
                    // or 3, walk 1 at 1.8 or more, attack 2 within 1.8 of a grounded player,
                    // special 3, hurt 4 on a second Dam hit, and knockdown 5 at three Da hits. If
                    // no branch matches, the previous state stays.
                    case "DanChoi":

                        if (rd == 0 && checkSkillDanChoi < 3 && checkBidanh == true && bigattack <= 2 || rd == 3 && checkSkillDanChoi < 3 && checkBidanh == true && bigattack <= 2)
                        {
                            myanimator.SetInteger("state", 0);
                        }
                        else if (rd != 0 && rd != 3 && distance >= 1.8f && checkSkillDanChoi < 3 && checkBidanh == true && bigattack <= 2)
                        {
                            myanimator.SetInteger("state", 1);
                        }
                        else if (rd != 0 && rd != 3 && distance <= 1.8f && Player.playController.ground == true && checkSkillDanChoi < 3 && checkBidanh == true && bigattack <= 2)
                        {
                            myanimator.SetInteger("state", 2);
                        }
                        else if (checkSkillDanChoi >= 2 && checkBidanh == true && bigattack <= 2)
                        {
                            // Reached only when the branches above fail. For example,
                            // checkSkillDanChoi at 3 fails their "< 3" tests, so with checkBidanh
                            // true and bigattack 1 the special attack plays. At exactly 2 it plays
                            // only when nothing earlier matched, such as within 1.8 of an airborne
                            // player.
                            myanimator.SetInteger("state", 3);
                        }
                        else if (distance <= 1.8f && checkBidanh == false && dam == 2)
                        {
                            myanimator.SetInteger("state", 4);
                        }
                        else if (dacao == 3)
                        {
                            myanimator.SetInteger("state", 5);
                        }
                        break;
                    // Differs from DanChoi in three ways. Idle on roll 0 needs bigattack at most
                    // 1, and roll 3 plays state 7 instead of 0. The special attack below depends
                    // on the roll.
                    case "Do Vat":
                        if (rd == 0 && checkSkillDanChoi < 3 && checkBidanh == true && bigattack <= 1 || rd == 3 && checkSkillDanChoi < 3 && checkBidanh == true && bigattack <= 2)
                        {
                            if (rd == 0)
                            {
                                myanimator.SetInteger("state", 0);
                            }
                            else if (rd == 3)
                            {
                                myanimator.SetInteger("state", 7);
                            }
                        }
                        else if (rd != 0 && rd != 3 && distance >= 1.8f && checkSkillDanChoi < 3 && checkBidanh == true && bigattack <= 2)
                        {
                            myanimator.SetInteger("state", 1);
                        }
                        else if (rd != 0 && rd != 3 && distance <= 1.8f && Player.playController.ground == true && checkSkillDanChoi < 3 && checkBidanh == true && bigattack <= 2)
                        {
                            myanimator.SetInteger("state", 2);
                        }
                        else if (checkSkillDanChoi >= 2 && checkBidanh == true && bigattack <= 2)
                        {
                            // Rolls 1, 4, 6 and 8 play special state 6, and rolls 2, 5, 7 and 9
                            // play state 3. Rolls 0 and 3 set nothing here and keep the current
                            // state.
                            if (rd == 1 || rd == 4 || rd == 6 || rd == 8)
                            {
                                myanimator.SetInteger("state", 6);
                            }
                            else if (rd == 2 || rd == 5 || rd == 7 || rd == 9)
                            {
                                myanimator.SetInteger("state", 3);
                            }



                        }
                        else if (distance <= 1.8f && checkBidanh == false && dam == 2)
                        {
                            myanimator.SetInteger("state", 4);
                        }
                        else if (dacao == 3)
                        {
                            myanimator.SetInteger("state", 5);
                        }
                        break;
                    // Follows the DanChoi order with a 2-unit range and no special-attack branch,
                    // so touches from the player do not change this enemy's animation.
                    case "Nv Nghien":
                        if (rd == 0 && checkSkillDanChoi < 3 && checkBidanh == true && bigattack <= 2 || rd == 3 && checkSkillDanChoi < 3 && checkBidanh == true && bigattack <= 2)
                        {
                            myanimator.SetInteger("state", 0);
                        }
                        else if (rd != 0 && rd != 3 && distance >= 2f && checkSkillDanChoi < 3 && checkBidanh == true && bigattack <= 2)
                        {
                            myanimator.SetInteger("state", 1);
                        }
                        else if (rd != 0 && rd != 3 && distance <= 2f && Player.playController.ground == true && checkSkillDanChoi < 3 && checkBidanh == true && bigattack <= 2)
                        {
                            myanimator.SetInteger("state", 2);
                        }

                        else if (distance <= 2f && checkBidanh == false && dam == 2)
                        {
                            myanimator.SetInteger("state", 4);
                        }
                        else if (dacao == 3)
                        {
                            myanimator.SetInteger("state", 5);
                        }
                        break;
                }
            }
            // Each tag walks toward its target and stops once inside its own distance, on an idle
            // roll, or when dead. For example, with the player child at x 10, a DanChoi at x 15
            // heads for x 11.5 at 2 × deltaTime per frame, until its distance to vt3 drops below
            // 1.5.
            switch (gameObject.tag)
            {
                case "Dog":
                    // Dog's target sits 2 units to the player's right, while the other tags use
                    // 1.5.
                    vec3 = new Vector3(Player.playController.ChildrenObj.transform.position.x + 2f, gameObject.transform.position.y, gameObject.transform.position.z);
                    if (distance >= 2.1f && rd != 0 && rd != 3 && Hp.fillAmount > 0.0000001f)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, vec3, SpeedMoveDich * Time.deltaTime);
                    }
                    break;
                case "DanChoi":
                    vec3 = new Vector3(Player.playController.ChildrenObj.transform.position.x + 1.5f, gameObject.transform.position.y, gameObject.transform.position.z);
                    if (distance >= 1.5f && rd != 0 && rd != 3 && Hp.fillAmount > 0.0000001f)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, vec3, SpeedMoveDich * Time.deltaTime);
                    }

                    break;
                case "Do Vat":
                    vec3 = new Vector3(Player.playController.ChildrenObj.transform.position.x + 1.5f, gameObject.transform.position.y, gameObject.transform.position.z);
                    if (distance >= 1.5f && rd != 0 && rd != 3 && Hp.fillAmount > 0.0000001f)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, vec3, SpeedMoveDich * Time.deltaTime);
                    }
                    break;
                case "Nv Nghien":
                    vec3 = new Vector3(Player.playController.ChildrenObj.transform.position.x + 1.5f, gameObject.transform.position.y, gameObject.transform.position.z);
                    if (distance >= 2f && rd != 0 && rd != 3 && Hp.fillAmount > 0.0000001f)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, vec3, SpeedMoveDich * Time.deltaTime);
                    }
                    break;
                case "Ninja":
                    vec3 = new Vector3(Player.playController.ChildrenObj.transform.position.x + 1.5f, gameObject.transform.position.y, gameObject.transform.position.z);
                    // Ninja closes in only while 6 or more units away, which matches its 6-unit
                    // attack range, so it holds position once in range.
                    if (distance >= 6f && rd != 0 && rd != 3 && Hp.fillAmount > 0.0000001f)
                    {
                        transform.position = Vector3.MoveTowards(transform.position, vec3, SpeedMoveDich * Time.deltaTime);
                    }
                    break;


            }
        }

        // Syncs checkRotation with the facing just set. A tilted death rotation matches neither
        // branch and keeps the last value.
        if (gameObject.transform.localRotation == Quaternion.Euler(0, 0, 0))
        {
            checkRotation = false;
        }
        else if (gameObject.transform.localRotation == Quaternion.Euler(0, 190, 0))
        {
            checkRotation = true;
        }
        // Runs on every frame once health is gone, so the fade below advances frame by frame until
        // the object is destroyed.
        if (Hp.fillAmount <= 0.0000001f)
        {

            switch (gameObject.tag)
            {
                case "Dog":
                    // Dog tips over on its Z axis, and its animator is frozen at once.
                    gameObject.transform.localRotation = Quaternion.Euler(0, 0, 190);
                    myanimator.enabled = false;
                    break;
                case "DanChoi":
                    print("Danchoi");
                    myanimator.SetInteger("state", 5);
                    // State 5 plays the death animation, and the coroutine freezes the animator
                    // after 0.9 seconds (0.6 for Do Vat and Nv Nghien). Because it is started on
                    // every dead frame, many such coroutines can be pending, and each one only
                    // disables the animator.
                    StartCoroutine(stateAnimator());
                    break;
                case "Do Vat":
                    print("Do Vat");
                    myanimator.SetInteger("state", 5);
                    StartCoroutine(stateAnimatorDoVat());
                    break;
                case "Nv Nghien":
                    print("Nv Nghien");
                    myanimator.SetInteger("state", 5);
                    StartCoroutine(stateAnimatorDoVat());
                    break;
                case "Ninja":
                    // Ninja tilts 120 degrees on Z while keeping the Y facing it had toward the
                    // player.
                    if (Player.playController.vt3.x < gameObject.transform.position.x)
                    {
                        gameObject.transform.localRotation = Quaternion.Euler(0, 190, 120);
                    }
                    else
                    {
                        gameObject.transform.localRotation = Quaternion.Euler(0, 0, 120);
                    }
                    myanimator.enabled = false;

                    break;
            }
            // Hides the attack and the HP bar, so a dead enemy can neither hurt the player nor
            // show a bar.
            AttackChil.SetActive(false);
            CanvasHp.SetActive(false);

            // For example, at 60 fps the alpha drops about 0.005 per frame and reaches 0.5 after
            // about 100 frames (1.67 seconds), at which point the enemy is destroyed.
            HideColor -= 0.3f * Time.deltaTime;
            // Keeps the sprite's RGB values and writes only the new alpha.
            gameObject.GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r, GetComponent<SpriteRenderer>().color.g, GetComponent<SpriteRenderer>().color.b, HideColor);
            if (gameObject.GetComponent<SpriteRenderer>().color.a <= 0.5f)
            {
                Destroy(gameObject);
            }
        }
        else
        {
            checkDie = true;
        }



    }
    /// <summary>
    /// Lets the 0.9-second death animation play, then stops the animator so the sprite stays on its
    /// last frame.
    /// </summary>
    IEnumerator stateAnimator()
    {
        yield return new WaitForSeconds(0.9f);
        myanimator.enabled = false;
    }
    /// <summary>
    /// Shorter freeze delay used by the Do Vat and Nv Nghien deaths.
    /// </summary>
    IEnumerator stateAnimatorDoVat()
    {
        yield return new WaitForSeconds(0.6f);
        myanimator.enabled = false;
    }

    /// <summary>
    /// Handles hits by enemy tag, then by the collider's tag. A damaging hit counts toward the
    /// combo, marks the enemy as just hit, subtracts a per-tag amount plus
    /// ManagerAll.manager.tangAttackdich from Hp, and may apply knockback. The per-tag amount is
    /// 0.2 for Dog, 0.15 for DanChoi and 0.1 for the other tags.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {
        switch (gameObject.tag)
        {
            // Dog reacts only to Da Thap; Dam, Da Cao and Phong Thu hits do nothing.
            case "Dog":
                switch (coll.tag)
                {
                    case "Dam":

                        break;
                    case "Da Thap":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                        }
                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());
                        Hp.fillAmount -= 0.2f + ManagerAll.manager.tangAttackdich;

                        // Knockback fires when this hit leaves health within one more hit of
                        // empty, or on the second combo hit. Facing 0 means the player is to the
                        // left, so +4 pushes the enemy away, and 2 is added to the current y
                        // velocity. For example, with no bonus, Hp 0.35 drops to 0.15, which is
                        // under 0.2, so the Dog is knocked back.
                        if (Hp.fillAmount <= 0.2f + ManagerAll.manager.tangAttackdich && checkRotation == false || (checkRotation == false && bigattack == 2))
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.2f + ManagerAll.manager.tangAttackdich && checkRotation == true || checkRotation == true && bigattack == 2)
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);
                        }
                        break;
                    case "Da Cao":
                        break;
                    case ("Phong Thu"):
                        break;
                }
                break;
            //DanChoi
            case "DanChoi":
                switch (coll.tag)
                {
                    // dam counts only while bigattack is below 3, so the two rise together, and
                    // the third counted Dam hit knocks the enemy back.
                    case "Dam":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                            dam += 1;
                        }
                        // Plays the skill sound only when the player's Dam skill counter is at 3
                        // or more.
                        if (ButtonEvent.btn.checkskilldam >= 3)
                        {
                            SoundGame.soundGame.PlaySoundDamSkill();
                        }
                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());
                        // For example, with tangAttackdich 0, six hits leave 0.1, which is within
                        // 0.15, so the sixth hit knocks back and the seventh empties the bar.
                        Hp.fillAmount -= 0.15f + ManagerAll.manager.tangAttackdich;

                        if (Hp.fillAmount <= 0.15f + ManagerAll.manager.tangAttackdich && checkRotation == false || (checkRotation == false && dam == 3))
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.15f + ManagerAll.manager.tangAttackdich && checkRotation == true || checkRotation == true && dam == 3)
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);
                        }
                        break;
                    // Da Thap adds to dacao like Da Cao, but it plays no sound and knocks back
                    // only on low health, not on the third hit.
                    case "Da Thap":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                            dacao += 1;
                        }
                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());
                        Hp.fillAmount -= 0.15f + ManagerAll.manager.tangAttackdich;

                        if (Hp.fillAmount <= 0.15f + ManagerAll.manager.tangAttackdich && checkRotation == false)
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.15f + ManagerAll.manager.tangAttackdich && checkRotation == true)
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);
                        }
                        break;
                    // Da Cao also plays the stone skill sound and knocks back on the third counted
                    // hit.
                    case "Da Cao":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                            dacao += 1;
                        }
                        SoundGame.soundGame.PlaySoundDaSkill();
                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());
                        Hp.fillAmount -= 0.15f + ManagerAll.manager.tangAttackdich;

                        if (Hp.fillAmount <= 0.15f + ManagerAll.manager.tangAttackdich && checkRotation == false || (checkRotation == false && dacao == 3))
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.15f + ManagerAll.manager.tangAttackdich && checkRotation == true || checkRotation == true && dacao == 3)
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);

                        }
                        break;
                    case ("Phong Thu"):
                        break;
                    // Each touch with the player counts toward the special attack. From the third
                    // touch on, every touch starts a one-second reset.
                    case ("Player"):
                        checkSkillDanChoi += 1;
                        if (checkSkillDanChoi >= 3)
                        {
                            StartCoroutine(CheckSkillDanchoi());
                        }
                        break;


                }
                break;
            // Same handling as DanChoi, but every hit removes 0.1 plus the bonus.
            case "Do Vat":
                switch (coll.tag)
                {
                    case "Dam":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                            dam += 1;
                        }
                        if (ButtonEvent.btn.checkskilldam >= 3)
                        {
                            SoundGame.soundGame.PlaySoundDamSkill();
                        }
                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());
                        Hp.fillAmount -= 0.1f + ManagerAll.manager.tangAttackdich;

                        if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == false || checkRotation == false && dam == 3)
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == true || checkRotation == true && dam == 3)
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);
                        }
                        break;
                    case "Da Thap":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                            dacao += 1;
                        }
                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());
                        Hp.fillAmount -= 0.1f + ManagerAll.manager.tangAttackdich;

                        if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == false)
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == true)
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);
                        }
                        break;
                    case "Da Cao":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                            dacao += 1;
                        }
                        SoundGame.soundGame.PlaySoundDaSkill();
                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());
                        Hp.fillAmount -= 0.1f + ManagerAll.manager.tangAttackdich;

                        if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == false || (checkRotation == false && dacao == 3))
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == true || checkRotation == true && dacao == 3)
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);

                        }
                        break;
                    case ("Phong Thu"):
                        break;
                    case ("Player"):
                        checkSkillDanChoi += 1;
                        if (checkSkillDanChoi >= 3)
                        {
                            StartCoroutine(CheckSkillDanchoi());
                        }
                        break;


                }
                break;
            case "Nv Nghien":
                switch (coll.tag)
                {
                    case "Dam":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                            dam += 1;
                        }
                        if (ButtonEvent.btn.checkskilldam >= 3)
                        {
                            SoundGame.soundGame.PlaySoundDamSkill();
                        }
                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());
                        Hp.fillAmount -= 0.1f + ManagerAll.manager.tangAttackdich;

                        if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == false || checkRotation == false && dam == 3)
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == true || checkRotation == true && dam == 3)
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);
                        }
                        break;
                    case "Da Thap":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                            dacao += 1;
                        }

                        // Here the hit flag and its reset come after the knockback, which gives
                        // the same result within this call.
                        Hp.fillAmount -= 0.1f + ManagerAll.manager.tangAttackdich;


                        if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == false)
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == true)
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);
                        }
                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());

                        break;
                    case "Da Cao":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                            dacao += 1;
                        }
                        SoundGame.soundGame.PlaySoundDaSkill();
                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());
                        Hp.fillAmount -= 0.1f + ManagerAll.manager.tangAttackdich;

                        if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == false || (checkRotation == false && dacao == 3))
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == true || checkRotation == true && dacao == 3)
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);

                        }
                        break;
                    case ("Phong Thu"):
                        break;
                    case ("Player"):
                        checkSkillDanChoi += 1;
                        if (checkSkillDanChoi >= 3)
                        {
                            StartCoroutine(CheckSkillDanchoi());
                        }
                        break;
                }
                break;
            // Ninja's knockback signs are reversed because its facing pairing is swapped. In both
            // cases the enemy is pushed away from the player's side.
            case "Ninja":
                switch (coll.tag)
                {
                    case "Dam":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                            dam += 1;
                        }
                        if (ButtonEvent.btn.checkskilldam >= 3)
                        {
                            SoundGame.soundGame.PlaySoundDamSkill();
                        }
                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());
                        Hp.fillAmount -= 0.1f + ManagerAll.manager.tangAttackdich;

                        if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == false || (checkRotation == false && dam == 3))
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == true || checkRotation == true && dam == 3)
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);
                        }
                        break;
                    case "Da Thap":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                            dacao += 1;
                        }

                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());

                        Hp.fillAmount -= 0.1f + ManagerAll.manager.tangAttackdich;


                        if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == false)
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == true)
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);
                        }
                        break;
                    case "Da Cao":
                        if (bigattack < 3)
                        {
                            bigattack += 1;
                            dacao += 1;
                        }
                        SoundGame.soundGame.PlaySoundDaSkill();
                        checkBidanh = false;
                        StartCoroutine(DanchoiBiDanh());
                        Hp.fillAmount -= 0.1f + ManagerAll.manager.tangAttackdich;

                        if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == false || (checkRotation == false && dacao == 3))
                        {
                            rigi.velocity = new Vector2(-4, rigi.velocity.y + 2);
                        }
                        else if (Hp.fillAmount <= 0.1f + ManagerAll.manager.tangAttackdich && checkRotation == true || checkRotation == true && dacao == 3)
                        {
                            rigi.velocity = new Vector2(4, rigi.velocity.y + 2);

                        }
                        break;
                    case ("Phong Thu"):
                        break;
                    case ("Player"):
                        checkSkillDanChoi += 1;
                        if (checkSkillDanChoi >= 3)
                        {
                            StartCoroutine(CheckSkillDanchoi());
                        }
                        break;


                }
                break;
        }
    }

    /// <summary>
    /// A destroyed enemy is disabled first, so this runs both on death and on the game-over
    /// destruction: it drops loot and adds to ManagerAll.NumberDeadly and the player's CheckLevel.
    /// </summary>
    void OnDisable()
    {
        SpawmVT();
        ManagerAll.NumberDeadly += 1;
        Player.playController.CheckLevel += 1;
    }

    /// <summary>
    /// Started by every touch from the third on. Each zeroes the count one second after it began,
    /// so the first one to finish clears it.
    /// </summary>
    IEnumerator CheckSkillDanchoi()
    {
        yield return new WaitForSeconds(1f);
        checkSkillDanChoi = 0;
    }
    /// <summary>
    /// Even a zero-second wait resumes on a later frame, so Update can see the enemy as just hit
    /// before checkBidanh turns true again.
    /// </summary>
    IEnumerator DanchoiBiDanh()
    {
        yield return new WaitForSeconds(0f);
        checkBidanh = true;


    }
    /// <summary>
    /// Zeroes the combo 0.7 seconds after the count first reaches 2, whatever hits came in between.
    /// </summary>
    IEnumerator CheckBigAttack()
    {
        yield return new WaitForSeconds(0.7f);
        bigattack = 0;
    }
    /// <summary>
    /// Checks again when it resumes, so only counters still at 3 or more are cleared.
    /// </summary>
    IEnumerator DacaoDam()
    {
        yield return new WaitForSeconds(0f);
        if (dacao >= 3)
        {
            dacao = 0;
        }
        if (dam >= 3)
        {
            dam = 0;
        }
    }
    /// <summary>
    /// The integer overload excludes its upper bound, so rd takes values 0 to 9 with equal odds,
    /// which makes 2 rolls in 10 idle.
    /// </summary>
    void RandomSpeed()
    {
        rd = Random.Range(0, 10);
    }
    /// <summary>
    /// Uses rd as it stands at disable time: a coin for 0, 6 or 9 (3 in 10), health for 5 (1 in
    /// 10), and nothing otherwise.
    /// </summary>
    void SpawmVT()
    {
        if (rd == 0 || rd == 6 || rd == 9)
        {
            Instantiate(vtCoin, gameObject.transform.position, Quaternion.identity);
        }
        else if (rd == 5)
        {
            Instantiate(vtHp, gameObject.transform.position, Quaternion.identity);
        }
    }

}

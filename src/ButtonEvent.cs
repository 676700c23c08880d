/*
 * Turns on-screen button presses into player movement flags and ground attack or block actions,
 * and acts only while time runs at normal speed and the health bar is above zero. Press handlers
 * set a direction flag and CheckMove and enlarge the button image to 1.5, and release handlers
 * clear them and shrink the image back to 1.2. An attack or block sets moveLock, zeroes the
 * player's speed, picks an animation and starts a timed coroutine. That coroutine restores speed 5
 * and the "dungim" animation and clears moveLock, so the next action can start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ButtonEvent : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so it refers to whichever instance ran Awake last.
    /// </summary>
    public static ButtonEvent btn;
    
    public GameObject obj;
    public GameObject[] ArrController;
    public bool CheckMove;
    public bool MovePlayerleft;
    public bool MovePlayerright;
    public bool MovePlayerUp;
    int isDa;
    /// <summary>
    /// Button images by index: 0 left, 1 right, 2 up, 3 da, 4 dam, 5 PhongThu.
    /// </summary>
    public GameObject[] ZoomImg;
    /// <summary>
    /// Counts dam presses; wait and waitdathap set it back to 0 once it reaches 3 or more.
    /// </summary>
    public int checkskilldam;
    public Image hpplayer;
    /// <summary>
    /// Counts da presses; the third press plays "da" and resets it to 0, and the presses before
    /// that play "da2".
    /// </summary>
    public int daAttack;
    public bool checkSpeedPlayer;
    /// <summary>
    /// Nonzero from the start of an attack or block until its coroutine ends; MoveUp, da, dam and
    /// PhongThu do nothing while it is set.
    /// </summary>
    int moveLock;


    private void Awake()
    {
        btn = this;        
        CheckMove = false;
        MovePlayerleft = false;
        MovePlayerright = false;
        MovePlayerUp = false;      
        checkSpeedPlayer = false;


    }



    public void MoveLeft()
    {
        // A timeScale other than exactly 1 (paused or slowed) or an empty health bar ignores the
        // press.
        if (Time.timeScale == 1 && hpplayer.fillAmount > 0)
        {
            MovePlayerleft = true;
            CheckMove = true;
            // turnUp reads checkNhay to tell that a side button is still held.
            Player.playController.checkNhay = true;
            ZoomImg[0].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        }
    }

    public void MoveRight()
    {
        if (Time.timeScale == 1 && hpplayer.fillAmount > 0)
        {
            MovePlayerright = true;
            CheckMove = true;
            Player.playController.checkNhay = true;
            ZoomImg[1].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        }
    }

    public void TurnOffMove()
    {
        // A release counts even while paused, so no move stays held after play resumes.
        if (hpplayer.fillAmount > 0)
        {
            MovePlayerright = false;
            MovePlayerleft = false;
            CheckMove = false;
            Player.playController.checkNhay = false;
            ZoomImg[0].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            ZoomImg[1].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }
    }

    public void MoveUp()
    {
        if (Time.timeScale == 1 && hpplayer.fillAmount > 0 && moveLock == 0)
        {
            MovePlayerUp = true;
            CheckMove = true;
            // The sound plays only when the jump starts from the ground.
            if (Player.playController.ground)
            {
                SoundGame.soundGame.PlaySoundDa();
            }            
            ZoomImg[2].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        }
    }

    public void turnUp()
    {
        // Like TurnOffMove, a release counts while paused or during an attack or block lock.
        if (hpplayer.fillAmount > 0)
        {
            MovePlayerUp = false;
            // CheckMove stays true while a side button is still held, since MoveLeft and MoveRight
            // set checkNhay, and while a lock's move plays.
            if (!Player.playController.checkNhay && moveLock == 0)
            {
                CheckMove = false;
            }
            ZoomImg[2].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }


    }

    public void da()
    {
        if (Time.timeScale == 1 && hpplayer.fillAmount > 0)
        {
            if (Player.playController.ground && Player.playController.myaimation.AnimationName != "da2" && moveLock == 0 || Player.playController.ground && Player.playController.myaimation.AnimationName != "da" && moveLock == 0)
            {
                checkSpeedPlayer = true;
                CheckMove = true;
                // daAttack is raised before the test below, so presses 1 and 2 give "da2" and
                // press 3 gives "da".
                daAttack += 1;
                // Set here and cleared only by the coroutine, so a second da press has no effect
                // until the timer ends.
                moveLock += 1;
                SoundGame.soundGame.PlaySoundDa();                
                // The coroutine started below restores this speed to 5.
                Player.playController.speed = 0;
                if (daAttack > 2)
                {
                    // A small upward push that lifts the player slightly during the heavier third
                    // hit.
                    Player.playController.rigi.velocity = new Vector2(0, 1.5f);
                    Player.playController.myaimation.AnimationName = "da";
                    daAttack = 0;
                    StartCoroutine(wait());
                }
                else
                {
                    Player.playController.myaimation.AnimationName = "da2";
                    Player.playController.rigi.velocity = new Vector2(0, 1.5f);
                    StartCoroutine(waitdathap());
                }
            }

        }
    }

    public void daOnMouseDown()
    {
        if (Time.timeScale == 1 && hpplayer.fillAmount > 0)
        {
            ZoomImg[3].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        }
    }

    public void daOnMouseUp()
    {
        if (Time.timeScale == 1 && hpplayer.fillAmount > 0)
        {
            ZoomImg[3].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }
    }

    /// <summary>
    /// Ends the third da hit and every dam after 0.5 seconds; da and dam share it.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        Player.playController.speed = 5;
        Player.playController.myaimation.AnimationName = "dungim";
        moveLock = 0;
        // dam raises checkskilldam before starting this wait, so the wait after the third dam sets
        // it back to 0.
        if (checkskilldam >= 3)
        {
            checkskilldam = 0;
        }
        checkSpeedPlayer = false;

    }


    /// <summary>
    /// Ends the first two da hits after only 0.2 seconds, so the lighter hits finish faster than
    /// the third.
    /// </summary>
    IEnumerator waitdathap()
    {
        yield return new WaitForSeconds(0.2f);
        Player.playController.speed = 5;
        Player.playController.myaimation.AnimationName = "dungim";
        moveLock = 0;
        if (checkskilldam >= 3)
        {
            checkskilldam = 0;
        }
        checkSpeedPlayer = false;

    }


    /// <summary>
    /// Ends a block after 0.5 seconds and also clears the checkPhongThu flag that PhongThu set.
    /// </summary>
    IEnumerator waitphongthu()
    {
        yield return new WaitForSeconds(0.5f);
        Player.playController.speed = 5;
        Player.playController.myaimation.AnimationName = "dungim";
        moveLock = 0;
        checkSpeedPlayer = false;
        Player.playController.checkPhongThu = false;
    }

    public void dam()
    {
        if (Time.timeScale == 1 && hpplayer.fillAmount > 0)
        {
            // A dam press is also ignored while the "dam" animation is already playing.
            if (Player.playController.ground && Player.playController.myaimation.AnimationName != "dam" && moveLock == 0)
            {
                moveLock += 1;
                checkskilldam += 1;
                SoundGame.soundGame.PlaySoundDam();
                checkSpeedPlayer = true;
                Player.playController.speed = 0;
                Player.playController.myaimation.AnimationName = "dam";
                CheckMove = true;
                StartCoroutine(wait());
            }

        }

    }

    public void damOnMouseDown()
    {
        if (Time.timeScale == 1 && hpplayer.fillAmount > 0)
        {
            ZoomImg[4].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        }
    }

    public void damOnMouseUp()
    {
        if (Time.timeScale == 1 && hpplayer.fillAmount > 0)
        {
            ZoomImg[4].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }
    }

    public void PhongThu()
    {
        if (Time.timeScale == 1 && hpplayer.fillAmount > 0)
        {
            // A block press is ignored while airborne or while the block animation is already
            // playing.
            if (Player.playController.ground && Player.playController.myaimation.AnimationName != "phongthu" && moveLock == 0)
            {
                moveLock += 1;
                SoundGame.soundGame.PlaySoundPhongThu();
                // Remains true until waitphongthu clears it.
                Player.playController.checkPhongThu = true;
                checkSpeedPlayer = true;
                Player.playController.speed = 0;
                Player.playController.myaimation.AnimationName = "phongthu";
                CheckMove = true;
                StartCoroutine(waitphongthu());
            }
        }

    }

    public void PTOnMouseDown()
    {
        if (Time.timeScale == 1 && hpplayer.fillAmount > 0)
        {
            ZoomImg[5].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        }
    }

    public void PTOnMouseUp()
    {
        if (Time.timeScale == 1 && hpplayer.fillAmount > 0)
        {
            ZoomImg[5].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }
    }


}

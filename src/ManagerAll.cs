/*
 * Runs the game's menus, shop, level select, settings, HP display and potion stock from one
 * MonoBehaviour, which other code reaches through the static manager field set in Awake. Player
 * stats, coins, the unlocked level and the potion count are static fields, so they survive a scene
 * reload. Start loads them from PlayerPrefs, and Update writes them back and saves on every frame.
 * Update also derives the pause state: if any of the five panels, the win screen or the exit
 * prompt is open, Time.timeScale is 0, and otherwise it is 1. Several handlers act only when
 * timeScale is 1. Button handlers switch panels, buy items, use or add potions, and reload the
 * scene to start a level, passing the choice on through static flags.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The inspector must fill the arrays, which the code indexes with fixed numbers. Panel and AnHp
/// need at least 5 entries, Point needs 8, spritehp needs 3 and imgTrade needs 4. LockLevel needs
/// as many entries as the highest NumberLevel, up to 30.
/// </summary>
public class ManagerAll : MonoBehaviour
{
    //khai bao bien
    public static ManagerAll manager;
    /// <summary>
    /// The player's health bar, whose fillAmount from 0 to 1 drives the sprite and percentage shown
    /// by Update and the potion check in UongHp.
    /// </summary>
    public Image HpPlayer;
    /// <summary>
    /// Defaults used only when PlayerPrefs has no saved value under the matching key. The shop
    /// raises attack from 120 to at most 240 and defense from 135 to at most 270.
    /// </summary>
    public static int NumberAttack=120,NumberDefense=135,NumberCoin=250;
    /// <summary>
    /// Highest level unlocked. Update hides LockLevel[0] through LockLevel[NumberLevel - 1] from
    /// this value.
    /// </summary>
    public static int NumberLevel=1;
    /// <summary>
    /// Potions held, kept between 0 and 5 by the guards in UongHp, ShopBuyItem and CongHp. Update
    /// switches the AnHp icons to match it on every frame.
    /// </summary>
    public static int NumberHp = 5;
    /// <summary>
    /// HP bar sprites chosen by Update: [0] above half health, [1] from 0.3 to 0.5, [2] below 0.3.
    /// </summary>
    public Sprite[] spritehp;
    /// <summary>
    /// Five potion icons. The icons from index 0 up to NumberHp - 1 are active, and the handlers
    /// read the icons' active state to decide what to do.
    /// </summary>
    public GameObject[] AnHp;
    /// <summary>
    /// Judging by the handlers: [0] is the menu, [1] the panel PauseGameShow opens, [2] level
    /// select, [3] the shop, and [4] the panel the GameOver handlers close. While any of them is
    /// active, Update holds time at 0.
    /// </summary>
    public GameObject[] Panel;// bien chua panel
    /// <summary>
    /// Gameplay root. Handlers hide it behind full-screen panels, and Update lowers the music to
    /// 0.4 while it is active.
    /// </summary>
    public GameObject game;
    public GameObject GameWin;
    /// <summary>
    /// Saved and loaded under "Deadly". With no initializer it starts at 0 when nothing is saved.
    /// </summary>
    public static int NumberDeadly;
    public GameObject HpBoss;
    /// <summary>
    /// Player and boss bars that the ClickLevel handlers refill to 1 before reloading.
    /// </summary>
    public Image MauPlayer, MauBoss;
    public GameObject[] Boss;
    /// <summary>
    /// Enemy spawner object. Awake turns it off, and Update turns it back on on the first frame
    /// with time running.
    /// </summary>
    public GameObject SpawmEnimy;
    /// <summary>
    /// Update sets these to 0.05 and 0.005 only while NumberAttack is exactly 240, and to 0
    /// otherwise.
    /// </summary>
    public float tangAttackdich, tangAttackboss;
    /// <summary>
    /// Exit prompt. Update opens it on Android Escape, and while it is open, time stays at 0.
    /// </summary>
    public GameObject PanelExit;

    //shop
    public Image Trade;
    /// <summary>
    /// Item pictures in selection order: 0 HP potion, 1 defense, 2 strength, 3 power skill.
    /// </summary>
    public Sprite[] imgTrade;
    public Text txtTrade, txtCoinTrade;
    /// <summary>
    /// Buy button and coin icon. ShopBuyItem acts only when both are visible, which marks that an
    /// item has been selected.
    /// </summary>
    public GameObject ButtonTrade, ImgCoin;
    /// <summary>
    /// Label slots: [0] HP percentage, [1] attack, [2] defense, [3] NumberDeadly, [4] and [5]
    /// coins, [6] and [7] level text.
    /// </summary>
    public Text[] Point;
   /// <summary>
   /// Selected shop item: 0 none, 1 HP potion, 2 defense, 3 strength, 4 power skill. While it is 0,
   /// Update keeps the buy controls hidden.
   /// </summary>
   public int CheckItem = 0;
    public GameObject chuatextfail;
    public Text Textfail;
   //level
    public GameObject[] LockLevel;
    /// <summary>
    /// Level number picked in the ClickLevel handlers. It is static so that it outlives the scene
    /// reload those handlers trigger.
    /// </summary>
    public static int clicklevel=0;
    /// <summary>
    /// CongHp replaces its argument with this field, so only a nonzero value here adds a potion.
    /// </summary>
    public int addhp = 0;
    /// <summary>
    /// Screen that ShopBack restores: 1 menu, 2 win screen, 3 panel 4, 4 plain gameplay, 5 panel 1.
    /// It is set by MenuShop, WinShop, GameOverShop, ShopShow and PauseGameShop in that order.
    /// </summary>
    public static int CheckShowShop = 0;
    public bool checkGameOverMenu = false;
    //setting
    public GameObject Gamesetting;
    public Image sound, soundMain;
    /// <summary>
    /// True while the player has muted the background music in settings. The win and game-over
    /// handlers only turn the music back on when this is false. Awake takes it from the static
    /// music flag, so a mute outlasts a scene reload.
    /// </summary>
    public bool CheckGameSetting = false;
    private void Awake()
    {
        // Each Awake replaces the handle, including the one on the fresh instance after a reload.
        manager = this;
        CheckGameSetting = !SoundMain.checkSoundMain;
        // Spawner stays off until Update first sees timeScale at 1, that is, with no panel open.
        SpawmEnimy.SetActive(false);
    }
    // Use this for initialization
    void Start()
    {
        // Prompt starts closed so the first frames are not paused by it.
        PanelExit.SetActive(false);
        //gan bien de in ra gia tri
        Point[1].text = "" + NumberAttack;
        Point[2].text = "" + NumberDefense;
        Point[3].text = "" + NumberDeadly;
        Point[4].text = "" + NumberCoin;
        Point[5].text = "" + NumberCoin;
        Point[6].text = "Level: " + NumberLevel;
        Point[7].text = "Level: " + NumberLevel;
        //data
        NumberAttack = PlayerPrefs.GetInt("Attack", NumberAttack);
        NumberDefense = PlayerPrefs.GetInt("Defense", NumberDefense);
        NumberDeadly = PlayerPrefs.GetInt("Deadly", NumberDeadly);
        NumberCoin = PlayerPrefs.GetInt("Coin", NumberCoin);
        NumberLevel = PlayerPrefs.GetInt("Level", NumberLevel);
        NumberHp = PlayerPrefs.GetInt("ItemHp", NumberHp);
    }

    // Update is called once per frame
    void Update()
    {
        print("back of drive android");
        // GetKey stays true while Escape is held, so the prompt is reopened on every frame until
        // the key is released.
        if (Application.platform == RuntimePlatform.Android && (Input.GetKey(KeyCode.Escape)))
        {
            PanelExit.SetActive(true);
        }
        if (PanelExit.activeSelf)
        {
            Time.timeScale = 0;
        }
        // Sound icons mirror the static flags on every frame, which keeps their fill at exactly 0
        // or 1, the only values MusicTatSound and MusicTatSoundMain respond to.
        if (SoundGame.checkSoundGame == false)
        {
            sound.fillAmount = 0;
        }
        else if (SoundGame.checkSoundGame == true)
        {
            sound.fillAmount = 1;
        }
        if (SoundMain.checkSoundMain==false)
        {
            soundMain.fillAmount = 0;
        }
        else if(SoundMain.checkSoundMain==true)
        {
            soundMain.fillAmount = 1;
        }
        // Music plays at 0.4 volume during play and at full volume behind menus.
        if (game.activeSelf == true)
        {
            SoundMain.soundMain.audioMain.volume = 0.4f;
        }
        else
        {
            SoundMain.soundMain.audioMain.volume = 1;
        }
        // Pause is recomputed from the UI on every frame, so closing the last open panel resumes
        // play without any handler setting timeScale. Unity still calls Update at timeScale 0, so
        // this check keeps running while paused.
        if (Panel[0].activeSelf == true || Panel[1].activeSelf == true || Panel[2].activeSelf == true || Panel[3].activeSelf==true || Panel[4].activeSelf==true || GameWin.activeSelf==true || PanelExit.activeSelf == true)
        {
            Time.timeScale = 0;
        } else
        {
            Time.timeScale = 1;
        }
        // The spawner is only switched on here and never off in this method, so it stays on from
        // the first running frame.
        if (Time.timeScale == 1f)
        {
            SpawmEnimy.SetActive(true);
        }
        // Bands are tested in order, so a fill of exactly 0.3 matches the first test and shows
        // spritehp[1]. Anything above 0.5 falls to spritehp[0].
        if (HpPlayer.fillAmount >= 0.3f && HpPlayer.fillAmount <= 0.5f)
        {
            HpPlayer.sprite = spritehp[1];

        }
        else if (HpPlayer.fillAmount >= 0 && HpPlayer.fillAmount <= 0.3f)
        {
            HpPlayer.sprite = spritehp[2];

        }
        else
        {
            HpPlayer.sprite = spritehp[0];

        }
        // Percentage rounds down to tens. For example, 0.57 fails the 0.6 test and passes the 0.5
        // test, so it shows "50 %". Only an exactly full bar shows "100 %", so 0.95 reads "90 %".
        // Image keeps fillAmount within 0 to 1, so one of these branches always matches.
        if (HpPlayer.fillAmount == 1)
        {
            Point[0].text = "100 %";
        }
       else if((HpPlayer.fillAmount < 1f) && (HpPlayer.fillAmount >= 0.9f))
        {
            Point[0].text = "90 %";
        }
        else if ((HpPlayer.fillAmount < 0.9f) && (HpPlayer.fillAmount >= 0.8f))
        {
            Point[0].text = "80 %";
        }
        else if ((HpPlayer.fillAmount < 0.8f) && (HpPlayer.fillAmount >= 0.7f))
        {
            Point[0].text = "70 %";
        }
        else if ((HpPlayer.fillAmount < 0.7f) && (HpPlayer.fillAmount >= 0.6f))
        {
            Point[0].text = "60 %";
        }
        else if ((HpPlayer.fillAmount < 0.6f) && (HpPlayer.fillAmount >= 0.5f))
        {
            Point[0].text = "50 %";
        }
        else if ((HpPlayer.fillAmount < 0.5f) && (HpPlayer.fillAmount >= 0.4f))
        {
            Point[0].text = "40 %";
        }
        else if ((HpPlayer.fillAmount < 0.4f) && (HpPlayer.fillAmount >= 0.3f))
        {
            Point[0].text = "30 %";
        }
        else if ((HpPlayer.fillAmount < 0.3f) && (HpPlayer.fillAmount >= 0.2f))
        {
            Point[0].text = "20 %";
        }
        else if ((HpPlayer.fillAmount < 0.2f) && (HpPlayer.fillAmount >= 0.1f))
        {
            Point[0].text = "10 %";
        }
        else if ((HpPlayer.fillAmount < 0.1f) && (HpPlayer.fillAmount >= 0))
        {
            Point[0].text = "0 %";
        }
       // Level n hides the first n lock icons, so NumberLevel 4 unlocks LockLevel[0] to
       // LockLevel[3]. Values outside 1 to 30 match no case and leave the locks as they are. Locks
       // are only ever hidden here, never re-shown.
       switch(NumberLevel)
        {
            case 1:
                LockLevel[0].SetActive(false);
                break;
            case 2:
                LockLevel[0].SetActive(false);
                LockLevel[1].SetActive(false);
                break;
            case 3:
                for (int i = 0; i < 3;i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 4:
                for (int i = 0; i < 4; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 5:
                for (int i = 0; i < 5; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 6:
                for (int i = 0; i < 6; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 7:
                for (int i = 0; i < 7; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 8:
                for (int i = 0; i < 8; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 9:
                for (int i = 0; i < 9; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 10:
                for (int i = 0; i < 10; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 11:
                for (int i = 0; i < 11; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 12:
                for (int i = 0; i <12; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 13:
                for (int i = 0; i < 13; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 14:
                for (int i = 0; i < 14; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 15:
                for (int i = 0; i < 15; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 16:
                for (int i = 0; i < 16; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 17:
                for (int i = 0; i < 17; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 18:
                for (int i = 0; i < 18; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 19:
                for (int i = 0; i < 19; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 20:
                for (int i = 0; i < 20; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 21:
                for (int i = 0; i <21; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 22:
                for (int i = 0; i < 22; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 23:
                for (int i = 0; i <23; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 24:
                for (int i = 0; i < 24; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 25:
                for (int i = 0; i < 25; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 26:
                for (int i = 0; i < 26; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 27:
                for (int i = 0; i <27; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 28:
                for (int i = 0; i < 28; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 29:
                for (int i = 0; i < 29; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;
            case 30:
                for (int i = 0; i < 30; i++)
                {
                    LockLevel[i].SetActive(false);
                }
                break;

        }
       //De mua shop
        if (CheckItem==0)
        {
            ButtonTrade.SetActive(false);
            ImgCoin.SetActive(false);
        }
        //hp
        if (NumberHp == 5)
        {
            for (int i = 0; i < AnHp.Length; i++)
            {
                AnHp[i].SetActive(true);
            }
        }
        else if (NumberHp == 4)
        {
            AnHp[0].SetActive(true);
            AnHp[1].SetActive(true);
            AnHp[2].SetActive(true);
            AnHp[3].SetActive(true);
            AnHp[4].SetActive(false);
        }
        else if (NumberHp == 3)
        {
            AnHp[0].SetActive(true);
            AnHp[1].SetActive(true);
            AnHp[2].SetActive(true);
            AnHp[3].SetActive(false);
            AnHp[4].SetActive(false);
        }
        else if (NumberHp == 2)
        {
            AnHp[0].SetActive(true);
            AnHp[1].SetActive(true);
            AnHp[2].SetActive(false);
            AnHp[3].SetActive(false);
            AnHp[4].SetActive(false);
        }
        else if (NumberHp == 1)
        {
            AnHp[0].SetActive(true);
            AnHp[1].SetActive(false);
            AnHp[2].SetActive(false);
            AnHp[3].SetActive(false);
            AnHp[4].SetActive(false);
        }
        else if (NumberHp == 0)
        {
            for (int i = 0; i < AnHp.Length; i++)
            {
                AnHp[i].SetActive(false);
            }
        }
        // Exactly 240 is the attack after one strength purchase (120 + 120). The bonuses are off
        // at any other value.
        if(NumberAttack == 240)
        {
            tangAttackdich = 0.05f;
            tangAttackboss = 0.005f;
        }
        else
        {
            tangAttackboss = 0;
            tangAttackdich = 0;
        }
        // Labels are refreshed after every change this frame, so handlers only need to update the
        // statics.
        Point[1].text = "" + NumberAttack;
        Point[2].text = "" + NumberDefense;
        Point[3].text = "" + NumberDeadly;
        Point[4].text = "" + NumberCoin;
        Point[5].text = "" + NumberCoin;
        Point[6].text = "Level: " + NumberLevel;
        Point[7].text = "Level: " + NumberLevel;
        //data
        PlayerPrefs.SetInt("Attack", NumberAttack);
        PlayerPrefs.SetInt("Defense", NumberDefense);
        PlayerPrefs.SetInt("Deadly", NumberDeadly);
        PlayerPrefs.SetInt("Coin", NumberCoin);
        PlayerPrefs.SetInt("Level", NumberLevel);
        PlayerPrefs.SetInt("ItemHp", NumberHp);
        PlayerPrefs.Save();
    }
    public void UongHp()
    {
        // Drinks a potion only during play and only when health is at or below 0.65, so one potion
        // at 0.65 fills the bar exactly: 0.65 + 0.35 = 1. Lower values gain 0.35, for example 0.2
        // to 0.55.
        if(Time.timeScale==1 && HpPlayer.fillAmount <= 0.65f)
        {
            // The sound plays even when no potion icon is active.
            SoundGame.soundGame.PlaySoundAnHp();
            // Heals and decrements only if at least one icon is active. The range check keeps the
            // count from being decremented outside 0 to 5.
            if (AnHp[0].activeSelf || AnHp[1].activeSelf || AnHp[2].activeSelf || AnHp[3].activeSelf || AnHp[4].activeSelf)
            {
                HpPlayer.fillAmount += 0.35f;
                if(NumberHp >=0 &&NumberHp <= 5)
                {
                    NumberHp--;
                }
            }
            // Turns off the highest-index active icon, matching Update's layout, where icons fill
            // from index 0 upward. For example, with icons 0 to 2 on, icon 2 goes off, and Update
            // redraws from NumberHp on the next frame.
            if (AnHp[4].activeSelf)
            {
                AnHp[4].SetActive(false);
            }else if(!AnHp[4].activeSelf && AnHp[3].activeSelf)
            {
                 AnHp[3].SetActive(false);
            }else if(!AnHp[4].activeSelf && !AnHp[3].activeSelf && AnHp[2].activeSelf)
            {
                 AnHp[2].SetActive(false);
            }else if(!AnHp[4].activeSelf && !AnHp[3].activeSelf && !AnHp[2].activeSelf && AnHp[1].activeSelf)
            {
                 AnHp[1].SetActive(false);
            }else if(!AnHp[4].activeSelf && !AnHp[3].activeSelf && !AnHp[2].activeSelf && !AnHp[1].activeSelf && AnHp[0].activeSelf)
            {
                 AnHp[0].SetActive(false);
            }
           
        }
        
    }
    //hien thi shop va item trong shop
    public void ItemHp()
    {
        // The four item handlers share one pattern. Each records CheckItem, shows the picture,
        // description and price text, reveals the buy controls and hides the previous result. The
        // price text is display only, since ShopBuyItem uses its own numbers.
        SoundGame.soundGame.PlaySoundChooseItem();
        CheckItem = 1;
        Trade.sprite = imgTrade[0];
        txtTrade.text = "Blood HP + 1";
        txtCoinTrade.text = "50";
        ButtonTrade.SetActive(true);
        ImgCoin.SetActive(true);
        chuatextfail.SetActive(false);
    }
    public void ItemDefense()
    {
        SoundGame.soundGame.PlaySoundChooseItem();
        CheckItem = 2;
        Trade.sprite = imgTrade[1];
        txtTrade.text = "Defense + 135, Max(270)";
        txtCoinTrade.text = "1000";
        ButtonTrade.SetActive(true);
        ImgCoin.SetActive(true);
        chuatextfail.SetActive(false);
    }
    public void ItemStrength()
    {
        SoundGame.soundGame.PlaySoundChooseItem();
        CheckItem = 3;
        Trade.sprite = imgTrade[2];
        txtTrade.text = "Strength + 120, Max(240)";
        txtCoinTrade.text = "1000";
        ButtonTrade.SetActive(true);
        ImgCoin.SetActive(true);
        chuatextfail.SetActive(false);
    }

    public void ItemPowerSkill()
    {
        SoundGame.soundGame.PlaySoundChooseItem();
        CheckItem = 4;
        Trade.sprite = imgTrade[3];
        txtTrade.text = "Power Skill + 10";
        txtCoinTrade.text = "5000";
        ButtonTrade.SetActive(true);
        ImgCoin.SetActive(true);
        chuatextfail.SetActive(false);
    }

    public void ShopBuyItem()
    {
        // Buys the selected item. Branches are tested in order and require both enough coins and
        // the matching CheckItem, and anything that fails them all shows a red FAIL. The controls
        // are hidden at the end in every case, so a second purchase needs the item to be selected
        // again.
        if (ButtonTrade.activeSelf && ImgCoin.activeSelf)
        {
            if (NumberCoin >= 50 && CheckItem == 1)
            {
                // Any inactive icon means there is room for another potion. The count rises,
                // capped at 5, and the success message shows before the chain below adds the icon.
                if (!AnHp[0].activeSelf || !AnHp[1].activeSelf || !AnHp[2].activeSelf || !AnHp[3].activeSelf || !AnHp[4].activeSelf)
                {
                    if(NumberHp >= 0 && NumberHp < 5)
                    {
                        NumberHp++;
                    }
                    ButtonTrade.SetActive(false);
                    ImgCoin.SetActive(false);
                    chuatextfail.SetActive(true);
                    Textfail.color = Color.yellow;
                    Textfail.text = "SUCCESSFUL";
                    SoundGame.soundGame.PlaySoundBuyShop();

                }
                // Activates the icon just above the highest active one and charges 50. For
                // example, with icons 0 and 1 on and 250 coins, icon 2 turns on and coins drop to
                // 200.
                if (!AnHp[4].activeSelf && AnHp[3].activeSelf)
                {
                    AnHp[4].SetActive(true);
                    NumberCoin -= 50;
                }else if (!AnHp[4].activeSelf && !AnHp[3].activeSelf && AnHp[2].activeSelf)
                {
                    AnHp[3].SetActive(true);
                    NumberCoin -= 50;

                }else if (!AnHp[4].activeSelf && !AnHp[3].activeSelf && !AnHp[2].activeSelf && AnHp[1].activeSelf)
                {
                    AnHp[2].SetActive(true);
                    NumberCoin -= 50;
                }else if (!AnHp[4].activeSelf && !AnHp[3].activeSelf && !AnHp[2].activeSelf && !AnHp[1].activeSelf && AnHp[0].activeSelf)
                {
                    AnHp[1].SetActive(true);
                    NumberCoin -= 50;
                }else if (!AnHp[0].activeSelf)
                {
                    AnHp[0].SetActive(true);
                    NumberCoin -= 50;
                    CheckItem = 0;
                    Panel[1].SetActive(false);
                }
                else
                {
                    chuatextfail.SetActive(true);
                    Textfail.color = Color.red;
                    for (int i = 0; i < AnHp.Length; i++)
                    {
                        if (NumberCoin < 50)
                        {
                            Textfail.text = "FAIL";
                        }
                        else if (AnHp[i].activeSelf)
                        {
                            Textfail.text = "FULL HP";
                        }
                    }
                }
            }
            else if (NumberCoin >= 1000 && CheckItem == 2 && NumberDefense <= 240)
            {
                NumberCoin = NumberCoin - 1000;
                NumberDefense += 135;
                Panel[1].SetActive(false);
                CheckItem = 0;
                ButtonTrade.SetActive(false);
                ImgCoin.SetActive(false);
                SoundGame.soundGame.PlaySoundBuyShop();
                chuatextfail.SetActive(true);
                Textfail.color = Color.yellow;
                Textfail.text = "SUCCESSFUL";
            }
            else if (NumberCoin >= 1000 && CheckItem == 3 && NumberAttack < 240)
            {
                NumberCoin = NumberCoin - 1000;
                NumberAttack += 120 ;
                Panel[1].SetActive(false);
                CheckItem = 0;
                ButtonTrade.SetActive(false);
                ImgCoin.SetActive(false);
                SoundGame.soundGame.PlaySoundBuyShop();
                chuatextfail.SetActive(true);
                Textfail.color = Color.yellow;
                Textfail.text = "SUCCESSFUL";
            }
            else if (NumberCoin >= 5000 && CheckItem == 4)
            {
                     NumberCoin -= 5000 ;
                Panel[1].SetActive(false);
                CheckItem = 0;
                ButtonTrade.SetActive(false);
                ImgCoin.SetActive(false);
                SoundGame.soundGame.PlaySoundBuyShop();
                chuatextfail.SetActive(true);
                Textfail.color = Color.yellow;
                Textfail.text = "SUCCESSFUL";
            }
            else
            {
                chuatextfail.SetActive(true);
                Textfail.color = Color.red;
                Textfail.text = "FAIL";
            }
            
            // Buy controls are hidden whatever branch ran.
            ButtonTrade.SetActive(false);
            ImgCoin.SetActive(false);
        }
    }
    public void ShopShow()
    {
        // Opens the shop only during play, recording code 4 so ShopBack returns straight to
        // gameplay.
        if (Time.timeScale == 1)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            CheckShowShop = 4;
            Panel[3].SetActive(true);
            game.SetActive(false);
        }
    }
    public void ShopBack()
    {
        // Closes the shop and reopens the screen recorded in CheckShowShop. Code 0, left from
        // start-up, matches no branch, so only the shop closes.
        chuatextfail.SetActive(false);
        SoundGame.soundGame.PlaySoundBack();
        Panel[3].SetActive(false);
        if (CheckShowShop == 1)
        {
            Panel[0].SetActive(true);
            game.SetActive(false);
        } else if (CheckShowShop == 2)
        {
            // Code 2 reopens the win screen over the visible gameplay root.
            GameWin.SetActive(true);
            game.SetActive(true);
        } else if (CheckShowShop == 3)
        {
            Panel[4].SetActive(true);
            game.SetActive(true);
        } else if (CheckShowShop == 4)
        {
            Panel[3].SetActive(false);
            game.SetActive(true);
        } else if (CheckShowShop == 5)
        {
            Panel[1].SetActive(true);
            game.SetActive(true);
        }
    }
    //La con tro cho nut trong level
    public void ClickLevel_01()
    {
        // Every ClickLevel_NN handler works the same way for level NN, acting only when lock icon
        // NN-1 has been hidden by Update. It refills the player bar, enables the spawner, zeroes
        // the player's CheckLevel, closes the menu and level select, shows gameplay, stores the
        // level number and flags MenuGameControll.checkMenu, then reloads the current scene. The
        // static clicklevel and checkMenu are what carry the choice into the reloaded scene, since
        // scene objects are rebuilt.
        if (LockLevel[0].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 1;
            MenuGameControll.checkMenu = true;
            // Reloads the scene by its current index.
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_02()
    {
        if (LockLevel[1].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 2;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_03()
    {
        // Levels 3, 5, 10, 15 and 30 also refill the boss bar and zero CheckLevelBoss, the only
        // level handlers that touch the boss.
        if (LockLevel[2].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            MauBoss.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Player.playController.CheckLevelBoss = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 3;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_04()
    {
        if (LockLevel[3].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 4;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_05()
    {
        if (LockLevel[4].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            MauBoss.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Player.playController.CheckLevelBoss = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 5;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_06()
    {
        if (LockLevel[5].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 6;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_07()
    {
        if (LockLevel[6].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 7;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_08()
    {
        if (LockLevel[7].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 8;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_09()
    {
        if (LockLevel[8].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 9;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_10()
    {
        if (LockLevel[9].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            MauBoss.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Player.playController.CheckLevelBoss = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 10;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_11()
    {
        if (LockLevel[10].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 11;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_12()
    {
        if (LockLevel[11].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 12;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_13()
    {
        if (LockLevel[12].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 13;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_14()
    {
        if (LockLevel[13].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 14;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_15()
    {
        if (LockLevel[14].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            MauBoss.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Player.playController.CheckLevelBoss = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 15;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_16()
    {
        if (LockLevel[15].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 16;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_17()
    {
        if (LockLevel[16].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 17;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_18()
    {
        if (LockLevel[17].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 18;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_19()
    {
        if (LockLevel[18].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 19;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_20()
    {
        if (LockLevel[19].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 20;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_21()
    {
        if (LockLevel[20].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 21;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_22()
    {
        if (LockLevel[21].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 22;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_23()
    {
        if (LockLevel[22].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 23;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_24()
    {
        if (LockLevel[23].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 24;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_25()
    {
        if (LockLevel[24].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 25;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_26()
    {
        if (LockLevel[25].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 26;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_27()
    {
        if (LockLevel[26].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 27;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_28()
    {
        if (LockLevel[27].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 28;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_29()
    {
        if (LockLevel[28].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 29;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void ClickLevel_30()
    {
        if (LockLevel[29].activeSelf == false)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            MauPlayer.fillAmount = 1f;
            MauBoss.fillAmount = 1f;
            SpawmEnimy.SetActive(true);
            Player.playController.CheckLevel = 0;
            Player.playController.CheckLevelBoss = 0;
            Panel[0].SetActive(false);
            Panel[2].SetActive(false);
            game.SetActive(true);
            clicklevel = 30;
            MenuGameControll.checkMenu = true;
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    public void BackSelectLevel()
    {
        // Returns from level select to the menu.
        Panel[0].SetActive(true);
        Panel[2].SetActive(false);
        SoundGame.soundGame.PlaySoundBack();
    }
    //hoi mau
    public void CongHp(int i)
    {
        // The argument is replaced by the addhp field, so callers' values are ignored, and an
        // addhp of 0 leaves both the count and the icons unchanged.
        i = addhp;
        // The count rises with the icon, so Update keeps showing it.
        if (i != 0 && NumberHp >= 0 && NumberHp < 5)
        {
            NumberHp++;
        }
        // Activates the icon just below the lowest active one, falling back to icon 4 when it is
        // off. For example, with icons 0 to 2 on, every earlier test needs icon 0 off, so icon 4
        // turns on. NumberHp goes from 3 to 4, and Update then shows icons 0 to 3.
        if (AnHp[0].activeSelf ==false && AnHp[1].activeSelf==true && i != 0)
        {
            AnHp[0].SetActive(true);
        }
        else if (AnHp[0].activeSelf == false && AnHp[1].activeSelf == false && AnHp[2].activeSelf == true && i != 0)
        {
            AnHp[1].SetActive(true);
        }
        else if (AnHp[0].activeSelf == false && AnHp[1].activeSelf == false && AnHp[2].activeSelf == false && AnHp[3].activeSelf == true && i != 0)
        {
            AnHp[2].SetActive(true);
        }
        else if (AnHp[0].activeSelf == false && AnHp[1].activeSelf == false && AnHp[2].activeSelf == false && AnHp[3].activeSelf == false && AnHp[4].activeSelf == true && i != 0)
        {
            AnHp[3].SetActive(true);
        }
        else if (AnHp[4].activeSelf == false && i != 0)
        {
            AnHp[4].SetActive(true);
        }
    }
    //setting
    public void MenuSetting()
    {
        // Opens the settings panel over whatever is showing.
        SoundGame.soundGame.PlaySoundClickButton();
        Gamesetting.SetActive(true);
    }
    //menu
    public void MenuPlay()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        // Shows level select alone, hiding gameplay and the other panels.
        game.SetActive(false);
        Panel[0].SetActive(false);
        Panel[1].SetActive(false);
            Panel[2].SetActive(true);//level
        Panel[3].SetActive(false);
        Panel[4].SetActive(false);

    }
    public void MenuShop()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        // Opens the shop from the menu with return code 1, hiding gameplay and the other panels.
        CheckShowShop = 1;
        Panel[3].SetActive(true);
        game.SetActive(false);
        Panel[0].SetActive(false);
        Panel[1].SetActive(false);
        Panel[2].SetActive(false);
        Panel[4].SetActive(false);
    }
    public void MenuExit()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        // If MyAdvertisement.isAd() returns true, exit is handed to MyAdvertisement.ExitGame.
        // Otherwise the in-game exit prompt opens and pauses play.
        if (MyAdvertisement.isAd())
        {
            MyAdvertisement.ExitGame();
        }
        else
        {
            PanelExit.SetActive(true);
        }
    }
    //win
    public void WinMenu()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        Panel[0].SetActive(true);
        game.SetActive(false);
        GameWin.SetActive(false);
        // The win and game-over handlers switch the music flag back on unless the player muted it
        // in settings.
        if (CheckGameSetting == false)
        {
            SoundMain.checkSoundMain = true;
        }
    }
    public void WinContinue()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        game.SetActive(false);
        GameWin.SetActive(false);
        // Continues from the win screen to level select.
        Panel[2].SetActive(true);
        if (CheckGameSetting == false)
        {
            SoundMain.checkSoundMain = true;
        }

    }
    public void WinShop()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        Panel[3].SetActive(true);
        game.SetActive(false);
        GameWin.SetActive(false);
        // Code 2 makes ShopBack reopen the win screen.
        CheckShowShop = 2;
        if (CheckGameSetting == false)
        {
            SoundMain.checkSoundMain = true;
        }
    }
    //gameover
    public void GameOverMenu()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        Panel[0].SetActive(true);
        Panel[4].SetActive(false);
        game.SetActive(false);
        if (CheckGameSetting == false)
        {
            SoundMain.checkSoundMain = true;
        }
        // A full-screen ad is requested after returning to the menu.
        MyAdvertisement.ShowFullNormal();
    }
    public void GameOverReaply()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        // Flags the menu state and reloads the scene. The static flags are unaffected by the
        // reload.
        MenuGameControll.checkMenu = true;
        Application.LoadLevel(Application.loadedLevel);
        if (CheckGameSetting == false)
        {
            SoundMain.checkSoundMain = true;
        }
    }
    public void GameOverShop()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        // Code 3 makes ShopBack reopen panel 4.
        CheckShowShop = 3;
        Panel[3].SetActive(true);
        Panel[4].SetActive(false);
        game.SetActive(false);
        if (CheckGameSetting == false)
        {
            SoundMain.checkSoundMain = true;
        }
    }
    //pausegame
    public void PauseGameShow()
    {
        // Pausing is only possible during play, so it cannot stack over another open panel.
        if (Time.timeScale == 1)
        {
            SoundGame.soundGame.PlaySoundClickButton();
            Panel[1].SetActive(true);
        }
    }
    public void PauseGameMenu()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        // Leaves pause for the menu and hides gameplay.
        Panel[0].SetActive(true);
        Panel[1].SetActive(false);
        game.SetActive(false);
    }
    public void PauseGameContinue()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        // Closing the pause panel lets Update resume time if no other panel is open.
        Panel[1].SetActive(false);
        game.SetActive(true);
    }
    public void PauseGameReaply()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        // Goes to level select rather than reloading the scene, and a level handler then starts
        // the run again.
        Panel[1].SetActive(false);
        Panel[2].SetActive(true);
        game.SetActive(false);
    }
    public void PauseGameShop()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        // Code 5 makes ShopBack reopen the pause panel.
        CheckShowShop = 5;
        Panel[3].SetActive(true);
        Panel[1].SetActive(false);
        game.SetActive(false);
    }
    //tat,mo sound
    public void MusicTatSound()
    {
        // Toggles sound effects using the icon fill as the current state. Other fill values do
        // nothing, but Update keeps the fill at 0 or 1.
        if (sound.fillAmount == 1)
        {
            SoundGame.checkSoundGame = false;
            sound.fillAmount = 0f;
        }
        else if (sound.fillAmount == 0)
        {
            sound.fillAmount = 1;
            SoundGame.checkSoundGame = true;
        }
    }
    //music nhac nen
    public void MusicTatSoundMain()
    {
        // Toggles music and records a mute in CheckGameSetting, so win and game-over handlers
        // leave the music off.
        if (soundMain.fillAmount == 1)
        {
            CheckGameSetting = true;
            SoundMain.checkSoundMain = false;
            soundMain.fillAmount = 0;
        }
        else if (soundMain.fillAmount == 0)
        {
            CheckGameSetting = false;
            soundMain.fillAmount = 1;
            SoundMain.checkSoundMain = true;
        }
    }
    public void MusicExit()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        // Closes settings.
        Gamesetting.SetActive(false);
    }
    //ExitYes,No
    public void ExitYesAndroid()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        // Application.Quit has no effect in the editor, only in a built player.
        Application.Quit();
    }
    public void ExitNoAndroid()
    {
        SoundGame.soundGame.PlaySoundClickButton();
        // Closing the prompt lets Update resume time if no other panel is open.
        PanelExit.SetActive(false);
    }
}

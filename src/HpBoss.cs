/*
 * Drives a boss health display from shared state each frame. A frame image follows
 * ManagerAll.clicklevel in bands, and a text shows that level padded to two digits. A separate
 * fill image swaps its sprite as its fillAmount falls. A static reference exposes the most
 * recently awakened instance.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class HpBoss : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so with several instances it points at whichever one woke last.
    /// </summary>
    public static HpBoss Hp;    
    /// <summary>
    /// Indexed 0 to 4 by level band in Update, so it needs at least five sprites.
    /// </summary>
    public Sprite[] sprHp;
    public Image HpDich;
    /// <summary>
    /// Indexed 0 to 2 by the fill amount of HpDich, so it needs at least three sprites.
    /// </summary>
    public Sprite[] arrhp;
    public Text txt;
    private Image img;
    // Start is called before the first frame update

    private void Awake()
    {
        Hp = this;
    }

    void Start()
    {
        // Cached here, and Unity runs Update only after Start, so img is set before its first use.
        img = GetComponent<Image>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // Bands are: 3 or below uses sprite 0, 4–5 uses 1, 6–10 uses 2, 11–15 uses 3, and 16–30
        // uses 4. Above 30 no branch matches, so the previous sprite stays.
        if (ManagerAll.clicklevel <= 3)
        {
            img.sprite = sprHp[0];
        }
        else if (ManagerAll.clicklevel <= 5)
        {
            img.sprite = sprHp[1];
        }
        else if (ManagerAll.clicklevel <= 10)
        {
            img.sprite = sprHp[2];
        }
        else if (ManagerAll.clicklevel <= 15)
        {
            img.sprite = sprHp[3];
        }
        else if (ManagerAll.clicklevel <= 30)
        {
            img.sprite = sprHp[4];
        }
        // Levels 1 to 9 get a leading zero, so 7 shows "Level: 07" while 12 shows "Level: 12". Any
        // level outside 1–30 leaves the text as it was.
        switch (ManagerAll.clicklevel)
        {
            case 1:
                txt.text = "Level: 0" + 1;
                break;
            case 2:
                txt.text = "Level: 0" + 2;
                break;
            case 3:
                txt.text = "Level: 0" + 3;
                break;
            case 4:
                txt.text = "Level: 0" + 4;
                break;
            case 5:
                txt.text = "Level: 0" + 5;
                break;
            case 6:
                txt.text = "Level: 0" + 6;
                break;
            case 7:
                txt.text = "Level: 0" + 7;
                break;
            case 8:
                txt.text = "Level: 0" + 8;
                break;
            case 9:
                txt.text = "Level: 0" + 9;
                break;
            case 10:
                txt.text = "Level: " + 10;
                break;
            case 11:
                txt.text = "Level: " + 11;
                break;
            case 12:
                txt.text = "Level: " + 12;
                break;
            case 13:
                txt.text = "Level: " + 13;
                break;
            case 14:
                txt.text = "Level: " + 14;
                break;
            case 15:
                txt.text = "Level: " + 15;
                break;
            case 16:
                txt.text = "Level: " + 16;
                break;
            case 17:
                txt.text = "Level: " + 17;
                break;
            case 18:
                txt.text = "Level: " + 18;
                break;
            case 19:
                txt.text = "Level: " + 19;
                break;
            case 20:
                txt.text = "Level: " + 20;
                break;
            case 21:
                txt.text = "Level: " + 21;
                break;
            case 22:
                txt.text = "Level: " + 22;
                break;
            case 23:
                txt.text = "Level: " + 23;
                break;
            case 24:
                txt.text = "Level: " + 24;
                break;
            case 25:
                txt.text = "Level: " + 25;
                break;
            case 26:
                txt.text = "Level: " + 26;
                break;
            case 27:
                txt.text = "Level: " + 27;
                break;
            case 28:
                txt.text = "Level: " + 28;
                break;
            case 29:
                txt.text = "Level: " + 29;
                break;
            case 30:
                txt.text = "Level: " + 30;
                break;
        }

        // The middle band is checked first: 0.5 down to 0.3 uses sprite 1, with exactly 0.3 caught
        // here. Below 0.3 uses sprite 2, and anything above 0.5 uses sprite 0, so 0.4 gives sprite
        // 1 and 0.2 gives sprite 2.
        if (HpDich.fillAmount <= 0.5f && HpDich.fillAmount >= 0.3f)
        {
            HpDich.sprite = arrhp[1];
        }
        else if (HpDich.fillAmount <= 0.3f && HpDich.fillAmount >= 0f)
        {
            HpDich.sprite = arrhp[2];
        }
        else
        {
            HpDich.sprite = arrhp[0];
        }
    }
}

/*
 * Each frame swaps a fill image's sprite by how full it is: sprite 1 from 0.6 down to 0.35, sprite
 * 2 below 0.35, and sprite 0 above 0.6.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class HpDich : MonoBehaviour
{
    /// <summary>
    /// Indexed 0 to 2 by fill band, so it needs at least three sprites.
    /// </summary>
    public Sprite[] hp;
    public Image HpXanh;
    
    // Update is called once per frame
    void Update()
    {
        if (HpXanh.fillAmount <= 0.6f && HpXanh.fillAmount >= 0.35f)
        {
            HpXanh.sprite = hp[1];
        }
        else if (HpXanh.fillAmount <= 0.35f && HpXanh.fillAmount >= 0f)
        {
            HpXanh.sprite = hp[2];
        }
        else
        {
            HpXanh.sprite = hp[0];
        }
    }
}

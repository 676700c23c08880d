/*
 * Holds inspector references to a settings panel and two sound images.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameSetting : MonoBehaviour
{
    public GameObject PanelSetting;
    public Image sound;
    public Image soundmain;


    void Start()
    {


    }
}

/*
 * Mutes this object's AudioSource once, at Awake, whenever SoundGame.checkSoundGame is false.
 */
using UnityEngine;


public class ControllSoundSkill : MonoBehaviour
{
    AudioSource audi;
    void Awake()
    {
        audi = GetComponent<AudioSource>();
        if (SoundGame.checkSoundGame)
        {
            audi.mute = false;

        }
        else
        {
            audi.mute = true;
        }
    }
}

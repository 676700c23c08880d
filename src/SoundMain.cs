/*
 * Keeps one background-music source alive across scenes. Start plays or stops it once, and Update
 * then mutes it each frame whenever the static checkSoundMain is false, so changing the flag takes
 * effect without restarting playback.
 */
using UnityEngine;

public class SoundMain : MonoBehaviour
{
	public static SoundMain soundMain;
	public AudioSource audioMain;
	public static bool checkSoundMain = true;
	private void Awake ()
	{
		if (soundMain == null) {
			soundMain = this;
			DontDestroyOnLoad (gameObject);
		} else if (soundMain != this) {
			Destroy (gameObject);
		}
	}
	// Use this for initialization
	void Start ()
	{
		audioMain = gameObject.GetComponent<AudioSource> ();
		if (checkSoundMain) {
			audioMain.Play ();
		} else {
			if (!checkSoundMain) {
				audioMain.Stop ();
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (checkSoundMain) {
			audioMain.mute = false;
		} else {
			if (!checkSoundMain) {
				audioMain.mute = true;
			}
		}
	}
}

/*
 * Keeps one sound-effect player alive across scene loads. Awake makes the first instance the
 * shared soundGame and destroys later duplicates. Each PlaySound method checks the static
 * checkSoundGame switch, puts its clip on the single AudioSource and restarts it, so a new effect
 * cuts off the one already playing.
 */
using UnityEngine;

public class SoundGame : MonoBehaviour
{
	public static SoundGame soundGame;
	AudioSource audioMain;
	public static bool checkSoundGame = true;
	/// <summary>
	/// Indices 0 to 13 are read, so the array needs at least 14 clips. Besides the three listed,
	/// indices 3 to 13 match the methods in order, from PlaySoundBuyShop down to PlaySoundDamNinja.
	/// </summary>
	public AudioClip[] auclip;// 0 an coin,1 game win,2 game over
	private void Awake ()
	{
		if (soundGame == null) {
			soundGame = this;
			DontDestroyOnLoad (gameObject);
		} else if (soundGame != this) {
			Destroy (gameObject);
		}
	}
	// Use this for initialization
	void Start ()
	{
		// audioMain is set only here, so PlaySound calls depend on Start having run first.
		audioMain = gameObject.GetComponent<AudioSource> ();
	}
	public void PlaySoundBuyShop ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [3];
			audioMain.Play ();	

		}
	}
	public void PlaySoundClickButton ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [4];
			audioMain.Play ();	

		}
	}
	public void PlaySoundChooseItem ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [5];
			audioMain.Play ();	

		}
	}
	public void PlaySoundBack ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [6];
			audioMain.Play ();	

		}
	}
	public void PlaySoundAnHp ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [7];
			audioMain.Play ();	

		}
	}
	public void PlaySoundDam ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [8];
			audioMain.Play ();	

		}
	}
	public void PlaySoundDamSkill ()
	{
		
		if (checkSoundGame) {
			audioMain.clip = auclip [9];
			audioMain.Play ();	
			
		}
	}
	public void PlaySoundDa ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [10];
			audioMain.Play ();	

		}
	}
	public void PlaySoundDaSkill ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [11];
			audioMain.Play ();	

		}
	}
	public void PlaySoundPhongThu ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [12];
			audioMain.Play ();	
		}
	}
	public void PlaySoundGameWin ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [1];
			audioMain.Play ();	
		}
	}
	public void PlaySoundGameOver ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [2];
			audioMain.Play ();	
		}
	}
	public void PlaySoundDamNinja ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [13];
			audioMain.Play ();	
		}
	}
	public void PlaySoundAnCoin ()
	{
		if (checkSoundGame) {
			audioMain.clip = auclip [0];
			audioMain.Play ();	
		}
	}
}

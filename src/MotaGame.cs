/*
 * Plays an intro on this object's SpriteRenderer using three sprites from ArrSprite, then shows
 * Loadding and loads scene index 1. Update treats the current sprite as the stage. Stage one
 * grows, stage two shrinks and stage three grows, each while fading out. A click moves on early.
 * The counter i gates clicks so that each press moves the intro forward by only one stage, with a
 * release needed in between.
 */
using UnityEngine;
using System.Collections;

public class MotaGame : MonoBehaviour {
	public Sprite[] ArrSprite;
	public float Speed;
	/// <summary>
	/// A mouse release sets i to 1 once the first sprite has been left, and to 2 once the second
	/// has been left.
	/// </summary>
	int i,j;
	float width = 1280;
	float height = 800;
	public GameObject Loadding;
	
	public Camera cm;
	/// <summary>
	/// Alpha for each stage, lowered by Speed per second. With Speed 0.5, a stage fades from 1 to
	/// 0.1 in 1.8 seconds.
	/// </summary>
	float SpeedColor1=1;
	float SpeedColor2=1;
	float SpeedColor3=1;
	/// <summary>
	/// Scale drivers for each stage, lowered by 0.07 or 0.05 per second.
	/// </summary>
	float mota1=1f;
	float mota2=1f;
	float mota3=1f;
	// Use this for initialization
	void Start () {
		// Forces an aspect ratio of 1.6 (1280 by 800) on the main camera.
		Camera.main.aspect = width / height;
		Loadding.SetActive (false);
	
	}
	// Update is called once per frame
	void Update () {
		// A press on the first sprite swaps to the second at once. The gate below needs i == 1,
		// which only a later release sets, so the same press cannot also skip the second stage.
		if (this.gameObject.GetComponent<SpriteRenderer> ().sprite == ArrSprite [0]) 
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				this.gameObject.GetComponent<SpriteRenderer> ().sprite = ArrSprite [1];
			}
		}else if(Input.GetMouseButtonUp (0))
		{
			i=1;
		}

		if (this.gameObject.GetComponent<SpriteRenderer> ().sprite == ArrSprite [1]) 
		{
			if (Input.GetMouseButtonDown (0)&&i==1) 
			{
				this.gameObject.GetComponent<SpriteRenderer> ().sprite = ArrSprite [2];
			}
		}else if(Input.GetMouseButtonUp (0))
		{
			i=2;
		}

		if (this.gameObject.GetComponent<SpriteRenderer> ().sprite == ArrSprite [2]) 
		{
			if (Input.GetMouseButtonDown (0)&&i==2) 
			{
				Loadding.SetActive (true);
			}
		}
	
		if (Application.platform==RuntimePlatform.Android) 
		{
			if (Input.GetKey(KeyCode.Escape)) 
			{
				MyAdvertisement.ExitGame();
			}
		}


		// Stage one: the scale 2.1/mota1 grows as mota1 falls. After 5 s, mota1 is 0.65 and the
		// scale is about 3.23. At alpha 0.1 the sprite switches and takes stage two's alpha.
		if ( this.gameObject.GetComponent<SpriteRenderer> ().sprite == ArrSprite [0]) 
		{
			SpeedColor1-= Speed*Time.deltaTime;
			mota1-=0.07f*Time.deltaTime;
			transform.localScale = new Vector2 (2.1f/mota1,2.1f/mota1);
			GetComponent<SpriteRenderer>().color= new Color(GetComponent<SpriteRenderer>().color.r,
				GetComponent<SpriteRenderer>().color.g,
				GetComponent<SpriteRenderer>().color.b, SpeedColor1);
			if (GetComponent<SpriteRenderer>().color.a <= 0.1f) 
			{
				this.gameObject.GetComponent<SpriteRenderer> ().sprite = ArrSprite [1];
				GetComponent<SpriteRenderer>().color= new Color(GetComponent<SpriteRenderer>().color.r,
					GetComponent<SpriteRenderer>().color.g,
					GetComponent<SpriteRenderer>().color.b, SpeedColor2);
			}
		}

		if ( this.gameObject.GetComponent<SpriteRenderer> ().sprite == ArrSprite [1]) 
		{
			SpeedColor2-= Speed*Time.deltaTime;
			mota2-=0.07f*Time.deltaTime;
			// Stage two shrinks: 3.5*mota2 goes from 3.5 to about 3.26 after one second.
			transform.localScale = new Vector2 (3.5f*mota2,3.5f*mota2);
			GetComponent<SpriteRenderer>().color= new Color(GetComponent<SpriteRenderer>().color.r,
				GetComponent<SpriteRenderer>().color.g,
				GetComponent<SpriteRenderer>().color.b, SpeedColor2);
			if (GetComponent<SpriteRenderer>().color.a <= 0.1f) 
			{
				this.gameObject.GetComponent<SpriteRenderer> ().sprite = ArrSprite [2];
				GetComponent<SpriteRenderer>().color= new Color(GetComponent<SpriteRenderer>().color.r,
					GetComponent<SpriteRenderer>().color.g,
					GetComponent<SpriteRenderer>().color.b, SpeedColor3);
			}
		}
		if ( this.gameObject.GetComponent<SpriteRenderer> ().sprite == ArrSprite [2]) 
		{
			if (Loadding.activeSelf==false) 
			{
				SpeedColor3-= Speed*Time.deltaTime;
				mota3-=0.05f*Time.deltaTime;
				transform.localScale = new Vector2 (2.1f/mota3,2.1f/mota3);
				GetComponent<SpriteRenderer>().color= new Color(GetComponent<SpriteRenderer>().color.r,
					GetComponent<SpriteRenderer>().color.g,
					GetComponent<SpriteRenderer>().color.b, SpeedColor3);
			}
			// Once Loadding is showing, the sprite is hidden at alpha 0 and the check below starts
			// loading.
			if (Loadding.activeSelf==true) 
			{
				gameObject.GetComponent<SpriteRenderer>().color= new Color(gameObject.GetComponent<SpriteRenderer>().color.r,
					gameObject.GetComponent<SpriteRenderer>().color.g,
					gameObject.GetComponent<SpriteRenderer>().color.b,0);
			}
			if (GetComponent<SpriteRenderer>().color.a <= 0.05f||Loadding.activeSelf==true) 
			{
				Loadding.SetActive (true);
				StartCoroutine (waitload());
			}
		}
	
	}
	/// <summary>
	/// Waits 0.6 s of scaled time, then loads scene index 1.
	/// </summary>
	IEnumerator waitload()
	{
		yield return new WaitForSeconds (0.6f);
		Application.LoadLevel (1);
	}
	
}

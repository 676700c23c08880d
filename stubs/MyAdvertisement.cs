// Stand-in for the ad service behind MyAdvertisement (not available here). No ad is ever ready,
// a full-screen ad shows nothing, and leaving the game quits it.
using UnityEngine;

public static class MyAdvertisement
{
	public static bool isAd() => false;
	public static void ShowFullNormal() { }
	public static void ExitGame() => Application.Quit();
}

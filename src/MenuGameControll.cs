/*
 * Runs only on the object named "Panel Menu". Each enable clears ManagerAll.CheckShowShop; when
 * checkMenu is set, it also resets counters and swaps this panel for GameControll.
 */
using UnityEngine;

public class MenuGameControll : MonoBehaviour {
	public GameObject GameControll;
	public static bool checkMenu;
	
	void OnEnable () {
		if (this.gameObject.name == "Panel Menu") 
		{
			ManagerAll.CheckShowShop=0;

			if (!checkMenu) 
			{
				this.gameObject.SetActive(true);
			}	
			else if(checkMenu)
			{
				SpawmDich.spawnCount=0;
				SpawmDich.c=0;
				SpawmDich.b=0;
				SpawmDich.a=0;

				Player.playController.CheckLevel=0;
				Player.playController.CheckLevelBoss=0;
				this.gameObject.SetActive(false);
				GameControll.SetActive(true);
			}
		}

	}
	/// <summary>
	/// Clearing checkMenu here means the next enable leaves the menu showing.
	/// </summary>
	void OnDisable () 
	{
		if (this.gameObject.name == "Panel Menu") 
		{
			checkMenu=false;
			ManagerAll.manager.checkGameOverMenu = false;
		}
	}
}

/*
 * Runs when the win screen is enabled. It clears the player's level counters and unlocks the next
 * level when the level just played is at least the highest unlocked one. It then switches the
 * enemy spawner off and resets the spawner's shared statics so the next level starts from zero.
 * checkvatpham stays true only while this component is enabled.
 */
using UnityEngine;

public class WinGame : MonoBehaviour
{
	public GameObject SpawmEnimy;
	public static bool checkvatpham;
	void OnEnable ()
	{
		// Player.playController must exist when this object is enabled.
		Player.playController.CheckLevel = 0;
		Player.playController.CheckLevelBoss = 0;
		// Each branch k increments NumberLevel when it equals k and clicklevel is at least k,
		// which unlocks one more level when the played level is at or beyond the current unlock.
		// Example: NumberLevel 4 and clicklevel 4 give 5, while replaying level 2 with NumberLevel
		// 4 leaves it at 4. Values outside 1 to 30 are left unchanged.
		if (ManagerAll.NumberLevel == 1) {
			if (ManagerAll.clicklevel >= 1) {
				ManagerAll.NumberLevel++;

			}
		} else if (ManagerAll.NumberLevel == 2) {
			
			if (ManagerAll.clicklevel >= 2) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 3) {
			if (ManagerAll.clicklevel >= 3) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 4) {
			if (ManagerAll.clicklevel >= 4) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 5) {
			if (ManagerAll.clicklevel >= 5) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 6) {
			if (ManagerAll.clicklevel >= 6) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 7) {
			if (ManagerAll.clicklevel >= 7) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 8) {
			if (ManagerAll.clicklevel >= 8) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 9) {
			if (ManagerAll.clicklevel >= 9) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 10) {
			if (ManagerAll.clicklevel >= 10) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 11) {
			if (ManagerAll.clicklevel >= 11) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 12) {
			if (ManagerAll.clicklevel >= 12) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 13) {
			if (ManagerAll.clicklevel >= 13) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 14) {
			if (ManagerAll.clicklevel >= 14) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 15) {
			if (ManagerAll.clicklevel >= 15) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 16) {
			if (ManagerAll.clicklevel >= 16) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 17) {
			if (ManagerAll.clicklevel >= 17) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 18) {
			if (ManagerAll.clicklevel >= 18) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 19) {
			if (ManagerAll.clicklevel >= 19) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 20) {
			if (ManagerAll.clicklevel >= 20) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 21) {
			if (ManagerAll.clicklevel >= 21) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 22) {
			if (ManagerAll.clicklevel >= 22) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 23) {
			if (ManagerAll.clicklevel >= 23) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 24) {
			if (ManagerAll.clicklevel >= 24) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 25) {
			if (ManagerAll.clicklevel >= 25) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 26) {
			if (ManagerAll.clicklevel >= 26) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 27) {
			if (ManagerAll.clicklevel >= 27) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 28) {
			if (ManagerAll.clicklevel >= 28) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 29) {
			if (ManagerAll.clicklevel >= 29) {
				ManagerAll.NumberLevel++;
			}
		} else if (ManagerAll.NumberLevel == 30) {
			if (ManagerAll.clicklevel >= 30) {
				// At 30 the value is reassigned to 30 rather than incremented, so it never passes
				// 30.
				ManagerAll.NumberLevel = 30;
			}
		}

		// Zeroing spawnCount lets the next level's caps count from 0. number is not reset, so the
		// spawner's first side next time comes from the last roll.
		SpawmEnimy.SetActive (false);
		SpawmDich.spawnCount = 0;
		SpawmDich.c = 0;
		SpawmDich.b = 0;
		SpawmDich.a = 0;

		checkvatpham = true;
	}
	void OnDisable ()
	{
		checkvatpham = false;

	}


}

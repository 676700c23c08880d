/*
 * Spawns enemies for the selected level from a spawner that jumps between x = -27 and x = 27.
 * OnEnable schedules three timers: RandomNumber refreshes the shared random values every second,
 * SpawmEnimy spawns one enemy every 4 seconds until that level's cap is reached, and SpawmBoss
 * spawns one boss 15 seconds in on boss levels. Update reads number each frame to pick the side,
 * and a, b or c picks the enemy type. These values are static, so every spawner instance shares
 * and overwrites them, and WinGame resets them between levels.
 */
using UnityEngine;

public class SpawmDich : MonoBehaviour
{
	/// <summary>
	/// Levels read indices 0 to 4, so at least five prefabs are needed; level 1 uses only index 0.
	/// </summary>
	public GameObject[] Enimy;
	/// <summary>
	/// Static and shared by every spawner; spawnCount counts spawns this level and is reset to 0
	/// by WinGame.
	/// </summary>
	public static int spawnCount, number, a, b, c;
	/// <summary>
	/// SpawmBoss reads indices 0 to 4 for levels 3, 5, 10, 15 and 30, in that order.
	/// </summary>
	public GameObject[] Boss;
	/// <summary>
	/// Both repeating timers start with delay 0, so an enemy spawns as soon as the spawner is
	/// enabled. If that spawn runs before the first RandomNumber call, it uses the current static
	/// values, which WinGame sets to 0. SpawmBoss runs once per enable, 15 s later.
	/// </summary>
	void OnEnable ()
	{

		InvokeRepeating ("RandomNumber", 0f, 1.0f);
		InvokeRepeating ("SpawmEnimy", 0f, 4f);
		Invoke ("SpawmBoss", 15f);
	}
	// Update is called once per frame
	void Update ()
	{
		// An even number (0, 2, 4, 6, 8) puts the spawner at x = -27 and an odd one at 27. Because
		// number changes once a second, each spawn appears on whichever side was last rolled; for
		// example, number 7 spawns at x = 27.
		if (number == 0 || number == 2 || number == 4 || number == 6 || number == 8) {
			gameObject.transform.position = new Vector3 (-27, 0, 0f);
		} else {
			gameObject.transform.position = new Vector3 (27, 0, 0f);
		}
	}
	/// <summary>
	/// Runs every 4 s; each level branch spawns one enemy until spawnCount reaches that level's
	/// cap, then nothing more spawns.
	/// </summary>
	void SpawmEnimy ()
	{
		// The cap is part of each branch condition, so once spawnCount reaches the current level's
		// cap, no branch matches and the call does nothing. Levels outside 1 to 30 also spawn
		// nothing. Example: level 1, with cap 5, spawns at 0, 4, 8, 12 and 16 seconds, then stops.
		if (ManagerAll.clicklevel == 1 && spawnCount < 5) {
			Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			spawnCount++;
			//level2
		} else if (ManagerAll.clicklevel == 2 && spawnCount < 5) {
			// a is 0 or 1, so prefabs 0 and 1 are split evenly.
			if (a == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//level3
		} else if (ManagerAll.clicklevel == 3 && spawnCount < 8) {

			if (a == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//level4
		} else if (ManagerAll.clicklevel == 4 && spawnCount < 8) {
			// b ranges from 0 to 2: 0 and 1 pick prefabs 0 and 1, and 2 picks prefab 3, so prefab
			// 2 never appears on this level.
			if (b == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else if (b == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//level 5
		} else if (ManagerAll.clicklevel == 5 && spawnCount < 9) {
			if (b == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else if (b == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//level 6
		} else if (ManagerAll.clicklevel == 6 && spawnCount < 10) {
			// c ranges from 0 to 3, giving each of prefabs 0 to 3 a one-in-four chance. Levels 8,
			// 10, 16, 17 and 18 use the same four-way pattern with their own prefab lists.
			if (c == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else if (c == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else if (c == 2) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			// le vel 7
		} else if (ManagerAll.clicklevel == 7 && spawnCount < 12) {
			if (b == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else if (b == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 8
		} else if (ManagerAll.clicklevel == 8 && spawnCount < 15) {
			if (c == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else if (c == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else if (c == 2) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 9
		} else if (ManagerAll.clicklevel == 9 && spawnCount < 17) {
			if (b == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else if (b == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 10
		} else if (ManagerAll.clicklevel == 10 && spawnCount < 14) {
			// The cap of 14 is lower than level 9's cap of 17, so this level spawns fewer enemies.
			if (c == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else if (c == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else if (c == 2) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 11
		} else if (ManagerAll.clicklevel == 11 && spawnCount < 10) {
			// Level 11 draws only from prefabs 2, 3 and 4, skipping the first two.
			if (b == 0) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else if (b == 1) {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			} else {
				Instantiate (Enimy [4], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 12
		} else if (ManagerAll.clicklevel == 12 && spawnCount < 12) {
			if (b == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else if (b == 1) {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			} else {
				Instantiate (Enimy [4], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 13
		} else if (ManagerAll.clicklevel == 13 && spawnCount < 14) {
			// a is always 0 or 1, so one of the two branches always spawns before spawnCount
			// increments.
			if (a == 0) {
				Instantiate (Enimy [4], gameObject.transform.position, Quaternion.identity);
			} else if (a == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 14
		} else if (ManagerAll.clicklevel == 14 && spawnCount < 15) {
			if (a == 0) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else {
				Instantiate (Enimy [4], gameObject.transform.position, Quaternion.identity);

			}
			spawnCount++;
			//le vel 15
		} else if (ManagerAll.clicklevel == 15 && spawnCount < 15) {
			// Every spawn on this level is prefab 3, whatever the random values are.
			Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			spawnCount++;
			//Level 16
		} else if (ManagerAll.clicklevel == 16 && spawnCount < 16) {
			// c covers 0 to 3, so the four branches cover every case and each call at this level
			// spawns one enemy.
			if (c == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else if (c == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else if (c == 2) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else if (c == 3) {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 17
		} else if (ManagerAll.clicklevel == 17 && spawnCount < 17) {
			if (c == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else if (c == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else if (c == 2) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else if (c == 3) {
				Instantiate (Enimy [4], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//level 18
		} else if (ManagerAll.clicklevel == 18 && spawnCount < 18) {
			if (c == 0) {
				Instantiate (Enimy [4], gameObject.transform.position, Quaternion.identity);
			} else if (c == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else if (c == 2) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else if (c == 3) {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 19
		} else if (ManagerAll.clicklevel == 19 && spawnCount < 19) {
			if (a == 0) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else if (a == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 20
		} else if (ManagerAll.clicklevel == 20 && spawnCount < 20) {
			if (a == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else if (a == 1) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 21
		} else if (ManagerAll.clicklevel == 21 && spawnCount < 21) {
			if (a == 0) {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			} else if (a == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 22, 23
		} else if ((ManagerAll.clicklevel == 22 || ManagerAll.clicklevel == 23) && spawnCount < 23) {
			if (a == 0) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			} else if (a == 1) {
				Instantiate (Enimy [4], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 24
		} else if (ManagerAll.clicklevel == 24 && spawnCount < 24) {
			if (a == 0) {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			} else if (a == 1) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//level 25
		} else if (ManagerAll.clicklevel == 25 && spawnCount < 25) {
			// b only takes 0, 1 or 2, so each branch fires a third of the time. From level 16 up,
			// the cap equals the level number, except level 22, which shares level 23's cap.
			if (b == 0) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else if (b == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else if (b == 2) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 26
		} else if (ManagerAll.clicklevel == 26 && spawnCount < 26) {
			if (b == 0) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else if (b == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else if (b == 2) {
				Instantiate (Enimy [4], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 27
		} else if (ManagerAll.clicklevel == 27 && spawnCount < 27) {
			if (b == 0) {
				Instantiate (Enimy [4], gameObject.transform.position, Quaternion.identity);
			} else if (b == 1) {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			} else if (b == 2) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 28
		} else if (ManagerAll.clicklevel == 28 && spawnCount < 28) {
			if (b == 0) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else if (b == 1) {
				Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			} else if (b == 2) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 29
		} else if (ManagerAll.clicklevel == 29 && spawnCount < 29) {
			if (b == 0) {
				Instantiate (Enimy [3], gameObject.transform.position, Quaternion.identity);
			} else if (b == 1) {
				Instantiate (Enimy [2], gameObject.transform.position, Quaternion.identity);
			} else if (b == 2) {
				Instantiate (Enimy [0], gameObject.transform.position, Quaternion.identity);
			}
			spawnCount++;
			//le vel 30
		} else if (ManagerAll.clicklevel == 30 && spawnCount < 30) {
			// Level 30 spawns only prefab 1, up to 30 of them, alongside the boss from SpawmBoss.
			Instantiate (Enimy [1], gameObject.transform.position, Quaternion.identity);
			spawnCount++;

		}

	}

	/// <summary>
	/// Random.Range with integers excludes the upper bound, so number is 0 to 9, a is 0 to 1, b is
	/// 0 to 2 and c is 0 to 3. Each spawner calling this overwrites the same statics.
	/// </summary>
	void RandomNumber ()
	{
		number = Random.Range (0, 10);
		a = Random.Range (0, 2);
		b = Random.Range (0, 3);
		c = Random.Range (0, 4);
	}
	/// <summary>
	/// Spawns at the spawner's position at that moment, so the side depends on the last number
	/// rolled. Levels without a boss get nothing.
	/// </summary>
	void SpawmBoss ()
	{
		if (ManagerAll.clicklevel == 3) {
			
			Instantiate (Boss [0], gameObject.transform.position, Quaternion.identity);

		} else if (ManagerAll.clicklevel == 5) {
			Instantiate (Boss [1], gameObject.transform.position, Quaternion.identity);

		} else if (ManagerAll.clicklevel == 10) {
			Instantiate (Boss [2], gameObject.transform.position, Quaternion.identity);

		} else if (ManagerAll.clicklevel == 15) {
			Instantiate (Boss [3], gameObject.transform.position, Quaternion.identity);

		} else if (ManagerAll.clicklevel == 30) {
			Instantiate (Boss [4], gameObject.transform.position, Quaternion.identity);

		}
	}
}

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Spawns one of two damage objects each time it is enabled.
/// </summary>
public class DamgeNinja : MonoBehaviour
{
    public GameObject[] Damge;
    int roll;
    void OnEnable()
    {
        Invoke("SpawmSkill", 0f);
        // Both are invoked with zero delay, so roll here is the previous roll (0 on the first
        // enable); the new roll applies next time.
        Invoke("Rd", 0f);
    }
    void SpawmSkill()
    {
        // With roll in 0..2, the first prefab is chosen two times in three.
        if (roll != 0)
        {
            Instantiate(Damge[0], transform.position, Quaternion.identity);

        }
        else
        {
            Instantiate(Damge[1], transform.position, Quaternion.identity);

        }
    }
    void Rd()
    {
        roll = Random.Range(0, 3);
    }
}

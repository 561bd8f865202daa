/*
 * While the player hasn't lost, spawns a hexagon at the origin every 1 / spawnRate seconds and
 * raises the rate slightly after each spawn.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
    public GameObject hexagonPrefab;
    public float spawnRate = 0.6f;
    /// <summary>
    /// This starts at 0, so the first hexagon appears on the first frame.
    /// </summary>
    float nextTimeToSpawn;

    public GameObject player;


    void Update()
    {
        if (player.GetComponent<PlayerController>().lose == false)
        {
            if (Time.time >= nextTimeToSpawn)
            {
                Instantiate(hexagonPrefab, Vector3.zero, Quaternion.identity);
                // At 0.6 spawns per second the gap is about 1.67 s. Adding 0.005 each time takes
                // about 120 spawns to reach 1.2, where the gap is about 0.83 s.
                nextTimeToSpawn = Time.time + 1f / spawnRate;

                if(spawnRate < 1.2f)
                {
                    spawnRate += 0.005f;
                }
            }
        }
    }
}

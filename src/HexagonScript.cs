/*
 * Obstacle that spins around the world origin and shrinks each frame until it is destroyed, adding
 * one to the player's score. It freezes in place once the PlayerController on the object named
 * "Player" reports a loss.
 */
using UnityEngine;

public class HexagonScript : MonoBehaviour
{
    public float shrinkSpeed = 2.5f;
    public float rotationSpeed = 10f;

    public GameObject Player;
    public Rigidbody2D rb;


    private void Start()
    {
        // A random starting angle makes successive hexagons differ.
        rb.rotation = Random.Range(0f, 360f);
        transform.localScale = Vector3.one * 10f;
        Player = GameObject.Find("Player");
    }

    void Update()
    {
        if(!Player.GetComponent<PlayerController>().lose) 
        {
            transform.RotateAround(Vector3.zero, Vector3.forward, rotationSpeed * Time.deltaTime);
            transform.localScale -= Vector3.one * shrinkSpeed * Time.deltaTime;

            // Starting from scale 10 at 2.5 units per second, this takes about (10 - 0.05) / 2.5 ≈
            // 4 seconds.
            if (transform.localScale.x <= 0.05f)
            {
                Destroy(gameObject);
                Player.GetComponent<PlayerController>().score++;
            }
        }
    }
}

/*
 * Pulses the object's scale between minimum and maximum using PingPong on the elapsed time. For
 * example, with minimum 1, maximum 1.2 and speed 0.5, one full cycle takes 0.8 seconds.
 */
using UnityEngine;

public class iconScript : MonoBehaviour
{
    public float minimum;
    public float maximum;

    float t;
    public float speed;

    void Update()
    {
        t = Time.time * speed;
        transform.localScale = new Vector2(Mathf.PingPong(t, maximum - minimum) + minimum, Mathf.PingPong(t, maximum - minimum) + minimum);
    }
}

/*
 * Applies the saved skin to this object's SpriteRenderer at start, using the "sprite" preference
 * as the index; that index is 0 when nothing was saved.
 */
using UnityEngine;

public class SkinChanger : MonoBehaviour
{
    public Sprite[] sprites = new Sprite[5];
    public int key;

    void Start()
    {
        key = PlayerPrefs.GetInt("sprite");
        GetComponent<SpriteRenderer>().sprite = sprites[key];
    }
}

/*
 * Eases the camera's background colour toward a target colour each frame, and picks a new random
 * target from colors every waitSec seconds. The randomOrder flag lets only one coroutine run at a
 * time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class colorChange : MonoBehaviour
{
    public GameObject background;
    public Color[] colors = new Color[4];
    public Color newColor;
    public float t;
    public float waitSec;
    public bool randomOrder = true;

    void Update()
    {
        // Each frame the colour moves a fraction deltaTime * t of the remaining gap, so it
        // approaches the target without overshooting it.
        background.GetComponent<Camera>().backgroundColor = Color.Lerp(background.GetComponent<Camera>().backgroundColor, newColor, Time.deltaTime * t);

        if(randomOrder == true)
        {
            randomOrder = false;
            StartCoroutine("RandomColor");
        }
    }

    IEnumerator RandomColor()
    {
        // The integer Range excludes its maximum, so any index from 0 to Length - 1 can be chosen;
        // an empty array throws.
        newColor = colors[Random.Range(0, colors.Length)];
        yield return new WaitForSeconds(waitSec);
        randomOrder = true;
    }

}

/*
 * Shows the saved best score, the "score" preference, in this object's Text when the scene starts;
 * it shows 0 if nothing was saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaxScore : MonoBehaviour
{
    void Start()
    {
        GetComponent<Text>().text = PlayerPrefs.GetInt("score").ToString();
    }
}

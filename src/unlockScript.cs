/*
 * Button on the unlock panel. A click plays a rewarded video. Each finished view lowers
 * pressedTimes on the SetSkin chosen last, and at 0 the panel closes while SetSkin saves the
 * unlock. Every frame, Update finds that SetSkin again from the "GO name" preference and shows how
 * many views remain.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class unlockScript : MonoBehaviour
{
    public GameObject skin;
    public GameObject panel;
    public Sprite defSprite;
    public Sprite selectedSprite;
    public Sprite pressedSprite;

    public Text text;

    private void OnMouseEnter()
    {
        GetComponent<Image>().sprite = selectedSprite;
    }

    private void OnMouseExit()
    {
        GetComponent<Image>().sprite = defSprite;
    }


    private void OnMouseUpAsButton()
    {
        ShowRewardedAd();
    }

    void Update()
    {
        // The search by name runs every frame, so skin always points at the locked skin clicked
        // last; HandleShowResult later uses this reference.
        skin = GameObject.Find(PlayerPrefs.GetString("GO name"));

        // Only counts from 1 to 3 change the text; any other value leaves the previous message in
        // place.
        if (skin.GetComponent<SetSkin>().pressedTimes == 3) text.text = "Watch video 3 times";
        else if (skin.GetComponent<SetSkin>().pressedTimes == 2) text.text = "Watch video 2 times";
        else if (skin.GetComponent<SetSkin>().pressedTimes == 1) text.text = "Watch video 1 time";
    }

    public void ShowRewardedAd()
    {
        // The advertisement library is initialised before readiness is checked. If no rewarded
        // video is ready, the click does nothing.
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_GAME_ID", false);
        }

        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }


    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // Only a finished view counts, so skipped or failed views leave the count as it
                // was. For example, 3 becomes 2, then 1, then 0, and the panel closes.
                skin.GetComponent<SetSkin>().pressedTimes--;
                if(skin.GetComponent<SetSkin>().pressedTimes == 0)
                {
                    panel.SetActive(false);
                }
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}

/*
 * Shows the hand picker; an ad call runs one second after start, and clicking a hand stores its
 * object name as handIndex before pushing the washing panel.
 */
using UnityEngine;

public class SelectionScreenPanel : BasePanel
{

    void Start()
    {

		Invoke ("ShowAds", 1f);

    }

	void ShowAds() {
        aum.showFullAds();
    }

    public void HandClicked(GameObject hand) {
        Debug.Log("Select hand " + hand);
        aum.showFullAds();
		SoundManager.Instance.PlayButtonClickSound();
        GameManager.Instance.handIndex = hand.name;
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.Washing);
    }
}

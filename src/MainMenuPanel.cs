/*
 * Handles the main menu buttons; each plays the click sound, and Play pushes the hand selection
 * scene.
 */
using UnityEngine;

public class MainMenuPanel : BasePanel {



	// Use this for initialization
	void Start () {


    }

    public void PlayBtnClicked() {
		SoundManager.Instance.PlayButtonClickSound ();

        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.SelectionScene);

    }


    public void RateBtnClicked()
    {
        SoundManager.Instance.PlayButtonClickSound();
        aum.rateUs();
    }


    public void MorefunBtnClicked()
    {
        SoundManager.Instance.PlayButtonClickSound();
        aum.seeMore();
    }
}

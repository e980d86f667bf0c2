/*
 * Offers a video; both its watch and cancel buttons only pop it off the navigation stack.
 */
using UnityEngine;

public class WatchVideoPopup : BasePanel {


    // Use this for initialization
    void Start () {
	}

    public void OnWatchVideoButtonClicked()
    {
        GameNavigationController.Instance.PopMenu();
    }

    public void OnCancelButtonClicked()
    {
        GameNavigationController.Instance.PopMenu();
    }






}

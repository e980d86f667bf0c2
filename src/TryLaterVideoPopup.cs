using UnityEngine;

public class TryLaterVideoPopup : BasePanel {


    // Use this for initialization
    void Start () {
	}

    /// <summary>
    /// Only closes the popup; nothing is unlocked.
    /// </summary>
    public void OnOKButtonClicked()
    {
        //No video will be played
        GameNavigationController.Instance.PopMenu();
    }







}

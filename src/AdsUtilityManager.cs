using UnityEngine;

/// <summary>
/// The rate popup, the more-games page and full-screen ads, reached by every panel through aum.
/// </summary>
public class AdsUtilityManager : Singleton<AdsUtilityManager>
{

    private string moreGamesURL = "https://itunes.apple.com/developer/idYOUR_DEVELOPER_ID";

    public void rateUs()
    {
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.RateUs);
    }

    public void seeMore()
    {
        Application.OpenURL(moreGamesURL);
    }

    public void showFullAds()
    {
        FullScreenAds.Show();
    }

}

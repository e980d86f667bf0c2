/*
 * Shows a star rating popup. Start gathers starsRoot's children in order as the stars, and
 * clicking a star whose name is a number fills that many stars from the left. Rate closes the
 * popup, then opens a prefilled feedback mail for one or two stars, or the store page for three or
 * more.
 */
using UnityEngine;
using System.Collections.Generic;

public class RateScript : BasePanel {

    public Texture emptyStar;
    public Texture fullStar;

    List<GameObject> stars;

    public GameObject starsRoot;

    private string rateUsURL = "https://itunes.apple.com/app/idYOUR_APP_ID";

    private string feedbackEmail = "support@YOUR_DOMAIN.com";

    /// <summary>
    /// Starts at 1, so pressing Rate without touching a star leads to the feedback mail.
    /// </summary>
    private int currentStars = 1;
    // Use this for initialization
    void Start()
    {
        stars = new List<GameObject>();

        foreach (Transform t in starsRoot.transform)
        {
            stars.Add(t.gameObject);
        }

        currentStars = 1;
    }

    void DisableAll()
    {
        foreach (GameObject x in stars)
        {
            x.GetComponent<UITexture>().mainTexture = emptyStar;
        }

    }

    /// <summary>
    /// Clears every star and then fills the first count; a count larger than the number of stars
    /// throws when it indexes past the list.
    /// </summary>
    void Enable(int count)
    {
        DisableAll();
        for (int i = 0; i < count; i++)
        {
            stars[i].GetComponent<UITexture>().mainTexture = fullStar;
        }
    }

    public void btnStarClicked(GameObject star)
    {
        // The star's object name gives its position, so the fourth star must be named 4.
        int count = int.Parse(star.gameObject.name);
        Enable(count);
        currentStars = count;
    }

    public void btnNotNow()
    {
        GameNavigationController.Instance.PopMenu();
    }

    public void btnRate()
    {
        GameNavigationController.Instance.PopMenu();

        if (currentStars <= 2)
        {
            SendEmail();
        }
        else
        {
            // Open app store and rate
            Application.OpenURL(rateUsURL);
        }
    }

    private void SendEmail()
    {
        string subject = MyEscapeURL("Feedback");
        string body = MyEscapeURL("Tell us what we can make better:");
        Application.OpenURL("mailto:" + feedbackEmail + "?subject=" + subject + "&body=" + body);
    }

    private string MyEscapeURL(string url)
    {
        // EscapeURL writes spaces as plus signs, which a mailto subject or body would show
        // literally, so they are changed to %20.
        return WWW.EscapeURL(url).Replace("+", "%20");
    }



}

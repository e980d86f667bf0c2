/*
 * Runs the hand washing step in the fixed order soap, shower, towel, using the hand textures
 * chosen earlier. Start makes only the soap button clickable. Clicking a tool button activates its
 * applier and stops the button's pulse. When ToolsApplyDone is called with that tool's name, the
 * button is dimmed to half alpha and the next tool is enabled and starts pulsing. After the towel,
 * a sparkle effect and the next button appear, and the next button pushes the dress-up panel.
 */
using UnityEngine;

public class Washing : BasePanel
{
    public GameObject handTxt;
    public GameObject nailsTxt;

    public GameObject soapBtn;
    public GameObject showerBtn;
    public GameObject towelBtn;

    public GameObject soapApplier;
    public GameObject showerApplier;
    public GameObject towelApplier;

    public GameObject handPointer;
    public GameObject shiningParticle;
    public GameObject nextBtn;

    // Use this for initialization
    void Start()
    {
        handTxt.GetComponent<UITexture>().mainTexture = Resources.Load("Hand" + GameManager.Instance.handIndex + "/hand") as Texture;
        nailsTxt.GetComponent<UITexture>().mainTexture = Resources.Load("Hand" + GameManager.Instance.handIndex + "/nails") as Texture;
        // Only soap is enabled here; shower and towel are switched on only through ToolsApplyDone,
        // which enforces the order.
        soapBtn.GetComponent<BoxCollider>().enabled = true;
        soapBtn.GetComponent<UITexture>().alpha = 1f;
    }


    public void ToolsApplyDone(string tool)
    {

        // The tool name must be exactly Soap, Shower or Towel, and any other string changes
        // nothing; for example, Soap disables the soap button and enables the shower button with
        // its pulse.
        if (tool == "Soap")
        {
            soapBtn.GetComponent<BoxCollider>().enabled = false;
            soapBtn.GetComponent<UITexture>().alpha = 0.5f;

            showerBtn.GetComponent<BoxCollider>().enabled = true;
            showerBtn.GetComponent<UITexture>().alpha = 1f;
            showerBtn.GetComponent<TweenScale>().enabled = true;

        }

        if (tool == "Shower")
        {
            showerBtn.GetComponent<BoxCollider>().enabled = false;
            showerBtn.GetComponent<UITexture>().alpha = 0.5f;

            towelBtn.GetComponent<BoxCollider>().enabled = true;
            towelBtn.GetComponent<UITexture>().alpha = 1f;
            towelBtn.GetComponent<TweenScale>().enabled = true;

        }

        if (tool == "Towel")
        {
            towelBtn.GetComponent<BoxCollider>().enabled = false;
            towelBtn.GetComponent<UITexture>().alpha = 0.5f;
            shiningParticle.SetActive(true);
            nextBtn.SetActive(true);

        }


    }

    public void SoapBtnClicked()
    {
		SoundManager.Instance.PlayButtonClickSound();
        soapApplier.SetActive(true);
        // The hand pointer is shown only for the soap step.
        handPointer.SetActive(true);
        soapBtn.GetComponent<TweenScale>().enabled = false;
        // Stopping TweenScale partway would leave the button at its current pulse size, so the
        // scale is reset to one; the shower and towel handlers do the same.
        soapBtn.transform.localScale = Vector3.one;
    }

    public void ShowerBtnClicked()
    {
		SoundManager.Instance.PlayButtonClickSound();
        showerApplier.SetActive(true);
        showerBtn.GetComponent<TweenScale>().enabled = false;
        showerBtn.transform.localScale = Vector3.one;
    }

    public void TowelBtnClicked()
    {
		SoundManager.Instance.PlayButtonClickSound();
        towelApplier.SetActive(true);
        towelBtn.GetComponent<TweenScale>().enabled = false;
        towelBtn.transform.localScale = Vector3.one;
    }

    public void NextBtnClicked()
    {
		SoundManager.Instance.PlayButtonClickSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.DressUp);
    }

}

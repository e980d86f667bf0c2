/*
 * Runs the dress-up screen for the hand picked earlier. On start it loads that hand's hand and
 * nail textures from Resources and copies the lock state held by GameManager onto each decoration
 * button. A side button slides an item grid in over a dark layer. Picking an unlocked ring, nail
 * art, nail colour or cushion applies it to the hand, plays a short sparkle and slides the grid
 * back out. Every pick also records the clicked item in itemToUnlock, which RewardUser later
 * saves. The next button switches the screen to its final buttons.
 */
using UnityEngine;

public class DressUp : BasePanel {

    /// <summary>
    /// Holds the decoration clicked most recently in any grid, locked or not; RewardUser calls
    /// SaveData on this one.
    /// </summary>
    LockUnlockItems itemToUnlock;

    public GameObject handTxt;
    public GameObject nailsTxt;
    public GameObject nailColorTxt;
    public GameObject ringTxt;
    public GameObject cushionTxt;

    public GameObject blackLayer;


    public GameObject[] grids;

    public Texture2D[] rings;
    public Texture2D[] cushions;
    public Texture2D[] nailArt;




    public GameObject[] ringsList;
    public GameObject[] colorsList;
    public GameObject[] cushionsList;
    public GameObject[] nailArtList;

    public GameObject buttons;
    public GameObject finalButtons;

    public GameObject shiningParticle;
    public GameObject celebrationParticle;
    public GameObject nextBtn;

    // Use this for initialization
    void Start()
    {

        // The path comes from handIndex, which SelectionScreenPanel sets to the clicked hand
        // object's name; a hand named 2 loads Hand2/hand here and Hand2/nails below.
        handTxt.GetComponent<UITexture>().mainTexture = Resources.Load("Hand" + GameManager.Instance.handIndex + "/hand") as Texture;
        nailsTxt.GetComponent<UITexture>().mainTexture = Resources.Load("Hand" + GameManager.Instance.handIndex + "/nails") as Texture;

        applyGameStateOnDecorationList(ref ringsList, GameManager.Instance.ringsList);
        applyGameStateOnDecorationList(ref colorsList, GameManager.Instance.colorsList);
        applyGameStateOnDecorationList(ref cushionsList, GameManager.Instance.cushionsList);
        applyGameStateOnDecorationList(ref nailArtList, GameManager.Instance.nailArtList);

    }

    /// <summary>
    /// Pairs data element i with button i, so gameObjects needs at least as many slots as
    /// dataArray; null slots are skipped. Each button copies its state from the data with makeClone
    /// and then refreshes its look with applyUIChanges.
    /// </summary>
    private void applyGameStateOnDecorationList(ref GameObject[] gameObjects, LockUnlockItems[] dataArray) {
        for (var i = 0; i < dataArray.Length; i++)
        {
            if (gameObjects[i] != null)
            {
				var decoration = gameObjects [i].GetComponent<LockUnlockItems> ();
				decoration.makeClone(ref dataArray[i]);

				decoration.applyUIChanges ();
            }
        }
    }

    /// <summary>
    /// Opens a grid by playing its TweenPosition forward and shows blackLayer behind it;
    /// CrossBtnClicked plays the tween in reverse and hides the layer.
    /// </summary>
    public void SideButtonsClicked(GameObject active) {
        SoundManager.Instance.PlayButtonClickSound();
        active.GetComponent<TweenPosition>().PlayForward();
        blackLayer.SetActive(true);
    }

    public void CrossBtnClicked(GameObject grid)
    {
        SoundManager.Instance.PlayButtonClickSound();
        grid.GetComponent<TweenPosition>().PlayReverse();
        blackLayer.SetActive(false);
    }


    public void RingItemClicked(GameObject item)
    {
        SoundManager.Instance.PlayButtonClickSound();
        LockUnlockItems lockUnlockItem = item.GetComponent<LockUnlockItems>();
        itemToUnlock = lockUnlockItem;

        if (lockUnlockItem.isLocked)
        {

        }

        else
        {
            SoundManager.Instance.PlaySparkleSound();
            // Button names are 1-based indexes into rings, so an item named 3 shows rings[2]; a
            // name that is not a number makes int.Parse throw.
            ringTxt.GetComponent<UITexture>().mainTexture = rings[int.Parse(item.name) - 1];
            ringTxt.SetActive(true);

            ShowParticles();

            // A ring pick closes grids[0]; the colour, nail art and cushion handlers close grids
            // 1, 2 and 3.
            CrossBtnClicked(grids[0]);
        }
    }


    public void NailArtItemClicked(GameObject item)
    {
        SoundManager.Instance.PlayButtonClickSound();
        LockUnlockItems lockUnlockItem = item.GetComponent<LockUnlockItems>();
        itemToUnlock = lockUnlockItem;
        if (lockUnlockItem.isLocked)
        {

        }

        else
        {
            SoundManager.Instance.PlaySparkleSound();
            nailsTxt.GetComponent<UITexture>().mainTexture = nailArt[int.Parse(item.name) - 1];
            nailsTxt.SetActive(true);
            // Nail art replaces the nails texture and hides the colour overlay, while
            // ColorItemClicked does the reverse, so only one of the two is visible at a time.
            nailColorTxt.SetActive(false);
            ShowParticles();
            CrossBtnClicked(grids[2]);
        }
    }



    public void CushionItemClicked(GameObject item)
    {
        SoundManager.Instance.PlayButtonClickSound();
        LockUnlockItems lockUnlockItem = item.GetComponent<LockUnlockItems>();
        itemToUnlock = lockUnlockItem;

        if (lockUnlockItem.isLocked)
        {

        }

        else
        {
            SoundManager.Instance.PlaySparkleSound();
            // cushionTxt is not activated here, so the new texture is visible only if that object
            // is already active.
            cushionTxt.GetComponent<UITexture>().mainTexture = cushions[int.Parse(item.name) - 1];

            ShowParticles();
            CrossBtnClicked(grids[3]);
        }
    }





    public void ColorItemClicked(GameObject item)
    {
        SoundManager.Instance.PlayButtonClickSound();
        LockUnlockItems lockUnlockItem = item.GetComponent<LockUnlockItems>();
        itemToUnlock = lockUnlockItem;

        if (lockUnlockItem.isLocked)
        {

        }

        else
        {
            SoundManager.Instance.PlaySparkleSound();
            // Tints the overlay with GameManager's nailColors, using the same 1-based index taken
            // from the button name.
            nailColorTxt.GetComponent<UITexture>().color = GameManager.Instance.nailColors[int.Parse(item.name) - 1];
            nailsTxt.SetActive(false);
            nailColorTxt.SetActive(true);
            ShowParticles();
            CrossBtnClicked(grids[1]);
        }
    }




    void ShowParticles()
    {
        SoundManager.Instance.PlayButtonClickSound();
        shiningParticle.GetComponent<ParticleEmitter>().emit = true;

        // Emission is switched off one second later by calling HideParticles by its name through
        // Invoke, so that method's name must stay in step with this string.
        Invoke("HideParticles", 1f);
    }

    void HideParticles()
    {
        shiningParticle.GetComponent<ParticleEmitter>().emit = false;
    }

    /// <summary>
    /// Moves the screen to its end state after the ad call and the celebration effect: the editing
    /// buttons and the next button are hidden and finalButtons is shown.
    /// </summary>
    public void NextBtnClicked()
    {
        SoundManager.Instance.PlayButtonClickSound();
        SoundManager.Instance.PlaySparkleSound();
        aum.showFullAds();
        celebrationParticle.SetActive(true);

        buttons.SetActive(false);
        finalButtons.SetActive(true);
        nextBtn.SetActive(false);
    }

    public void HomeBtnClicked()
    {
        SoundManager.Instance.PlayButtonClickSound();
        // Returns the navigation to the SelectionScene state so a new hand can be chosen.
        GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SelectionScene);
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


    public void ShareBtnClicked()
    {
        SoundManager.Instance.PlayButtonClickSound();
    }

    void RewardUser()
    {
        // Unlocks and saves the last clicked item; this throws if no item has been clicked yet.
        itemToUnlock.SaveData();
    }

    void ShowAds()
    {
    }
}

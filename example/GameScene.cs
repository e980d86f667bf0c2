// The game's scene as the editor would have saved it, built in code: the managers, and one inactive
// panel prefab per GameState with every field that its script uses. Art is blank placeholders.
using System.Linq;
using UnityEngine;

public static class GameScene
{
    /// <summary>
    /// Builds every object as active or inactive as the tests expect: managers live, panels as
    /// inactive prefabs. Names given here are the paths the tests look up.
    /// </summary>
    public static void Build()
    {
        GameObject gameManager = new GameObject("GameManager") { tag = "GameManager" };
        // One colour per item of the 60-item colour grid, with red rising in sixtieths. For
        // example, i = 30 gives (0.5, 0.3, 0.6). Colour item n uses entry n - 1.
        gameManager.AddComponent<GameManager>().nailColors = Enumerable.Range(0, 60).Select(i => new Color(i / 60f, 0.3f, 0.6f)).ToArray();

        SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
        // The loop source sits on a child, so muting or swapping the SoundManager's own source
        // leaves the loop alone.
        sound.inGameLoopAudioSource = Child(sound.transform, "inGameLoop").AddComponent<AudioSource>();
        sound.isMultipleSounds = true;
        // Clip names are what gets printed and asserted, such as "plays click once" and "menu
        // music".
        sound.buttonClickSound = new AudioClip { name = "click" };
        sound.sparkleSound = new AudioClip { name = "sparkle" };
        sound.showerSound = new AudioClip { name = "shower" };
        sound.soapSound = new AudioClip { name = "soap" };
        sound.dryerSound = new AudioClip { name = "dryer" };
        sound.menuBGSound = new AudioClip { name = "menu music" };
        sound.gameBGSound = new AudioClip { name = "game music" };
        sound.endGameBGSound = new AudioClip { name = "end music" };

        new GameObject("AdsUtilityManager").AddComponent<AdsUtilityManager>();

        SelectionScreenPanel selection = Panel<SelectionScreenPanel>(GameNavigationController.GameState.SelectionScene);
        // Child names are the hand indices. Clicking "2" stores handIndex "2", and the panels then
        // show the "Hand2/..." textures.
        Child(selection.transform, "1");
        Child(selection.transform, "2");

        // One inactive prefab per GameState, each named by its state.
        new GameObject("GameNavigationController").AddComponent<GameNavigationController>().panels = new GameObject[] {
            Panel<MainMenuPanel>(GameNavigationController.GameState.MainMenu).gameObject,
            selection.gameObject,
            WashingPanel().gameObject,
            DressUpPanel().gameObject,
            RatePopup().gameObject,
            Panel<WatchVideoPopup>(GameNavigationController.GameState.WatchVideo).gameObject,
            Panel<TryLaterVideoPopup>(GameNavigationController.GameState.TryLaterVideo).gameObject
        };
    }

    static Washing WashingPanel()
    {
        Washing washing = Panel<Washing>(GameNavigationController.GameState.Washing);
        washing.handTxt = Widget(washing.transform, "hand");
        washing.nailsTxt = Widget(washing.transform, "nails");
        // Only soap starts ready. Shower and towel become ready one after another as each previous
        // tool finishes.
        washing.soapBtn = Tool(washing.transform, "soap", true);
        washing.showerBtn = Tool(washing.transform, "shower", false);
        washing.towelBtn = Tool(washing.transform, "towel", false);
        // Appliers, pointer, sparkle and next stay hidden until the washing steps show them.
        washing.soapApplier = Child(washing.transform, "soapApplier", false);
        washing.showerApplier = Child(washing.transform, "showerApplier", false);
        washing.towelApplier = Child(washing.transform, "towelApplier", false);
        washing.handPointer = Child(washing.transform, "handPointer", false);
        washing.shiningParticle = Child(washing.transform, "sparkle", false);
        washing.nextBtn = Child(washing.transform, "next", false);
        return washing;
    }

    static DressUp DressUpPanel()
    {
        DressUp dressUp = Panel<DressUp>(GameNavigationController.GameState.DressUp);
        dressUp.cushionTxt = Widget(dressUp.transform, "cushion");
        dressUp.handTxt = Widget(dressUp.transform, "hand");
        dressUp.nailsTxt = Widget(dressUp.transform, "nails");
        // Colour and ring layers start hidden and appear once an item of that kind is picked.
        dressUp.nailColorTxt = Widget(dressUp.transform, "nailColor", false);
        dressUp.ringTxt = Widget(dressUp.transform, "ring", false);
        dressUp.blackLayer = Child(dressUp.transform, "blackLayer", false);
        // Grid order is rings, colours, nail art, cushions.
        dressUp.ringsList = Grid(dressUp.transform, "rings", 50);
        dressUp.colorsList = Grid(dressUp.transform, "colors", 60);
        dressUp.nailArtList = Grid(dressUp.transform, "nailArt", 66);
        dressUp.cushionsList = Grid(dressUp.transform, "cushions", 10);
        // Each grid root is found as the parent of its first item, so every grid needs at least
        // one item. A count of zero would fail on items[0].
        dressUp.grids = new[] { dressUp.ringsList, dressUp.colorsList, dressUp.nailArtList, dressUp.cushionsList }.Select(items => items[0].transform.parent.gameObject).ToArray();
        // Texture i goes with item i, so "ring 3" is shown for ring item "3". Colours have no
        // textures and take nailColors instead.
        dressUp.rings = Textures("ring ", 50);
        dressUp.nailArt = Textures("nail art ", 66);
        dressUp.cushions = Textures("cushion ", 10);
        dressUp.buttons = Child(dressUp.transform, "buttons");
        dressUp.finalButtons = Child(dressUp.transform, "finalButtons", false);
        dressUp.shiningParticle = Child(dressUp.transform, "particles");
        // Gives the sparkle an emitter whose emit flag is switched on by a pick and off one second
        // later.
        dressUp.shiningParticle.AddComponent<ParticleEmitter>();
        dressUp.celebrationParticle = Child(dressUp.transform, "celebration", false);
        dressUp.nextBtn = Child(dressUp.transform, "next");
        return dressUp;
    }

    static RateScript RatePopup()
    {
        RateScript rate = Panel<RateScript>(GameNavigationController.GameState.RateUs);
        rate.emptyStar = new Texture2D { name = "empty star" };
        rate.fullStar = new Texture2D { name = "full star" };
        rate.starsRoot = Child(rate.transform, "stars");
        for (int i = 1; i <= 5; i++)
        {
            // Stars are named "1" to "5", and a click reads its number from the name. Every star
            // starts empty.
            Widget(rate.starsRoot.transform, i.ToString()).GetComponent<UITexture>().mainTexture = rate.emptyStar;
        }
        return rate;
    }

    // A prefab is an inactive template, named by its state; only its instances are in play.
    static T Panel<T>(GameNavigationController.GameState state) where T : Component
    {
        GameObject panel = new GameObject(state.ToString());
        // Deactivated before the script is added, so the template itself stays idle.
        panel.SetActive(false);
        return panel.AddComponent<T>();
    }

    static GameObject Child(Transform parent, string name, bool active = true)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent;
        // Sets activeSelf only. Inside an inactive prefab the child still is not active in the
        // hierarchy.
        child.SetActive(active);
        return child;
    }

    static GameObject Widget(Transform parent, string name, bool active = true)
    {
        GameObject widget = Child(parent, name, active);
        widget.AddComponent<UITexture>();
        return widget;
    }

    // A washing tool: shower and towel start disabled and dimmed, soap pulses.
    static GameObject Tool(Transform parent, string name, bool ready)
    {
        GameObject tool = Widget(parent, name);
        // A tool that is not ready is dimmed to half alpha, takes no clicks and does not pulse.
        tool.GetComponent<UITexture>().alpha = ready ? 1f : 0.5f;
        tool.AddComponent<BoxCollider>().enabled = ready;
        tool.AddComponent<TweenScale>().enabled = ready;
        return tool;
    }

    // A grid waits below the screen; its side button slides it in. Items are named "1" to count.
    static GameObject[] Grid(Transform parent, string name, int count)
    {
        GameObject grid = Child(parent, name);
        // The start position and the tween's "from" are the same point, 800 below, where the cross
        // button sends the grid back.
        grid.transform.localPosition = grid.AddComponent<TweenPosition>().from = new Vector3(0f, -800f, 0f);
        return Enumerable.Range(1, count).Select(i =>
        {
            // Item names run from "1", and the name serves as the item's id, so the last nail art
            // item is "66".
            GameObject item = Child(grid.transform, i.ToString());
            item.AddComponent<LockUnlockItems>().lockIcon = Child(item.transform, "lock", false);
            return item;
        }).ToArray();
    }

    static Texture2D[] Textures(string prefix, int count)
    {
        // The prefix carries its own trailing space, giving "ring 1" to "ring 50".
        return Enumerable.Range(1, count).Select(i => new Texture2D { name = prefix + i }).ToArray();
    }
}

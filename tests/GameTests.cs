/*
 * Plays a hand-care dress-up game from start to finish: the menu, the popups, the hand selection,
 * washing and dress-up. xUnit facts call the panels' button handlers directly and move time on
 * with Engine.Frame. The constructor gives each fact a new scene and a temporary PlayerPrefs file,
 * and Dispose quits the engine and deletes that file. Small helpers find panels by state name and
 * children by "root/child" paths, and chain the navigation steps that later facts build on. Ad
 * requests, opened URLs and one-shot sounds are checked as text in the captured console output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps the scene in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the scene that the start builds, through the game's handlers, frames and game
/// time, with its own PlayerPrefs file; what the stand-ins print is read from the console.
/// </summary>
public class GameTests : IDisposable
{
    /// <summary>
    /// Tests search the log for this text rather than count it, so clearing the log between checks
    /// is how a second request is told apart from the first.
    /// </summary>
    const string AdRequested = "Full-screen ad requested";

    /// <summary>
    /// Collects everything written to Console once the constructor redirects output; tests read it
    /// with ToString and reset it by clearing its StringBuilder.
    /// </summary>
    readonly StringWriter log = new StringWriter();

    /// <summary>
    /// The save path, the quitting flag and the time scale are set before GameScene.Build so the
    /// new GameManager loads into a new file and is not treated as quitting. The closing
    /// zero-length frame leaves MainMenu findable before any test looks it up.
    /// </summary>
    public GameTests()
    {
        // A GUID name gives each fact its own save file, so unlocks saved by one test are never
        // read by another.
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        Singleton<GameManager>.applicationIsQuitting = false;
        Time.timeScale = 1f;
        Console.SetOut(log);
        GameScene.Build();
        Engine.Frame(0f);
    }

    /// <summary>
    /// Quitting first leaves no scene behind for the next constructor, then this test's save file
    /// is removed.
    /// </summary>
    public void Dispose()
    {
        Engine.Quit();
        File.Delete(PlayerPrefs.path);
    }

    /// <summary>
    /// Finds a panel's root by the name of its GameState; if that panel is not open, Find returns
    /// null and the call throws, so the test fails at the navigation step that went wrong.
    /// </summary>
    static T Panel<T>(string state)
    {
        return GameObject.Find(state).GetComponent<T>();
    }

    /// <summary>
    /// Splitting with a count of 2 keeps everything after the first slash together, so
    /// "RateUs/stars/3" finds root "RateUs" and then the child path "stars/3" through
    /// Transform.Find.
    /// </summary>
    static GameObject At(string path)
    {
        string[] parts = path.Split('/', 2);
        return GameObject.Find(parts[0]).transform.Find(parts[1]).gameObject;
    }

    /// <summary>
    /// Tests compare this name with strings such as "Hand1/hand" or "ring 3" to tell which asset a
    /// widget shows.
    /// </summary>
    static string TextureOf(string path)
    {
        return At(path).GetComponent<UITexture>().mainTexture.name;
    }

    /// <summary>
    /// Each click is followed by a zero frame so the pushed panel exists before the next Find; hand
    /// is the child's name, such as "1", which becomes GameManager.handIndex.
    /// </summary>
    static void OpenWashing(string hand)
    {
        Panel<MainMenuPanel>("MainMenu").PlayBtnClicked();
        Engine.Frame(0f);
        Panel<SelectionScreenPanel>("SelectionScene").HandClicked(At("SelectionScene/" + hand));
        Engine.Frame(0f);
    }

    /// <summary>
    /// Next is pressed without washing; calling the handler directly skips the check that the
    /// hidden next button would make.
    /// </summary>
    static DressUp OpenDressUp(string hand)
    {
        OpenWashing(hand);
        Panel<Washing>("Washing").NextBtnClicked();
        Engine.Frame(0f);
        return Panel<DressUp>("DressUp");
    }

    /// <summary>
    /// A ready tool has its collider on and full alpha; a tool that is not ready has its collider
    /// off and alpha 0.5, and both must agree.
    /// </summary>
    static void AssertTool(string tool, bool ready)
    {
        Assert.Equal(ready, At("Washing/" + tool).GetComponent<BoxCollider>().enabled);
        Assert.Equal(ready ? 1f : 0.5f, At("Washing/" + tool).GetComponent<UITexture>().alpha);
    }

    /// <summary>
    /// The log is not cleared here, so the string returned by a second call still holds the first
    /// call's output, and a caller must check between calls which URL was new.
    /// </summary>
    string RateWith(int stars)
    {
        Panel<MainMenuPanel>("MainMenu").RateBtnClicked();
        Engine.Frame(0f);
        Panel<RateScript>("RateUs").btnStarClicked(At("RateUs/stars/" + stars));
        Panel<RateScript>("RateUs").btnRate();
        Assert.Null(GameObject.Find("RateUs"));
        return log.ToString();
    }

    [Fact]
    public void Start_LoadsTheListsShowsTheMenuAndPlaysTheMusic()
    {
        GameManager game = GameManager.Instance;
        LockUnlockItems[][] lists = { game.ringsList, game.colorsList, game.nailArtList, game.cushionsList };
        // The lengths 50, 60, 66 and 10 are the item counts of the four grids, and every item
        // starts unlocked.
        Assert.Equal(new[] { 50, 60, 66, 10 }, lists.Select(list => list.Length));
        Assert.All(lists.SelectMany(list => list), item => Assert.False(item.isLocked));
        Assert.Contains("\"10_cushion\":\"True\"", File.ReadAllText(PlayerPrefs.path));
        Assert.NotNull(GameObject.Find("MainMenu"));
        AudioSource music = SoundManager.Instance.GetComponent<AudioSource>();
        Assert.Equal("menu music", music.clip.name);
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void Start_SecondGameManagerLoadsTheListsThenDestroysItself()
    {
        GameManager first = GameManager.Instance;
        LockUnlockItems[] rings = first.ringsList;
        // The duplicate loads its own 50 rings before it removes itself, while the first instance
        // and its list array stay untouched.
        GameManager second = new GameObject("GameManager") { tag = "GameManager" }.AddComponent<GameManager>();
        Assert.Equal(50, second.ringsList.Length);
        // This uses UnityEngine.Object's overloaded ==, which is true for a destroyed object even
        // though the reference is not null, so Assert.Null would not work here.
        Assert.True(second == null);
        Assert.Same(first, GameManager.Instance);
        Assert.Same(rings, first.ringsList);
        // Removing a duplicate must not set the flag, or Instance would answer null afterwards, as
        // the quit test shows.
        Assert.False(Singleton<GameManager>.applicationIsQuitting);
    }

    [Fact]
    public void Play_OpensTheSelectionScreenOverTheMenu()
    {
        Panel<MainMenuPanel>("MainMenu").PlayBtnClicked();
        Engine.Frame(0f);
        Assert.Null(GameObject.Find("MainMenu"));
        Assert.NotNull(GameObject.Find("SelectionScene"));
        GameNavigationController.Instance.PopMenu();
        Assert.NotNull(GameObject.Find("MainMenu"));
        Assert.Null(GameObject.Find("SelectionScene"));
    }

    [Fact]
    public void RateUs_StarsFillAndRatingOpensMailOrStore()
    {
        GameObject menu = GameObject.Find("MainMenu");
        Panel<MainMenuPanel>("MainMenu").RateBtnClicked();
        Engine.Frame(0f);
        // Rate opens as a popup, so the same menu object stays underneath rather than being
        // rebuilt.
        Assert.Same(menu, GameObject.Find("MainMenu"));
        Panel<RateScript>("RateUs").btnStarClicked(At("RateUs/stars/3"));
        Assert.Equal(new[] { "full star", "full star", "full star", "empty star", "empty star" }, Enumerable.Range(1, 5).Select(i => TextureOf("RateUs/stars/" + i)));
        Panel<RateScript>("RateUs").btnNotNow();
        Assert.Null(GameObject.Find("RateUs"));
        Assert.DoesNotContain("Open URL", log.ToString());

        // Two stars leads to the feedback mail link and three to the store page; only these two
        // counts are tested.
        Assert.Contains("Open URL: mailto:support@YOUR_DOMAIN.com?subject=Feedback&body=Tell%20us%20what", RateWith(2));
        Assert.DoesNotContain("itunes", log.ToString());
        Assert.Contains("Open URL: https://itunes.apple.com/app/idYOUR_APP_ID", RateWith(3));
    }

    [Fact]
    public void RateUs_StarWhoseNameIsNoNumberThrows()
    {
        Panel<MainMenuPanel>("MainMenu").RateBtnClicked();
        Engine.Frame(0f);
        // The star handler parses the clicked object's name as an integer, so "gold" raises
        // FormatException.
        Assert.Throws<FormatException>(() => Panel<RateScript>("RateUs").btnStarClicked(new GameObject("gold")));
    }

    [Fact]
    public void MoreFun_OpensTheMoreGamesPage()
    {
        Panel<MainMenuPanel>("MainMenu").MorefunBtnClicked();
        Assert.Contains("Open URL: https://itunes.apple.com/developer/idYOUR_DEVELOPER_ID", log.ToString());
    }

    [Fact]
    public void SelectionScreen_AsksForAnAdAfterOneSecondAndOnAHand()
    {
        Panel<MainMenuPanel>("MainMenu").PlayBtnClicked();
        // No ad is requested at 0.5 s, but one is by 1.0 s, so the delay adds up frame time across
        // frames.
        Engine.Frame(0.5f);
        Assert.DoesNotContain(AdRequested, log.ToString());
        Engine.Frame(0.5f);
        Assert.Contains(AdRequested, log.ToString());
        // Clearing the log shows that picking a hand asks for an ad of its own, apart from the
        // timed one.
        log.GetStringBuilder().Clear();

        Panel<SelectionScreenPanel>("SelectionScene").HandClicked(At("SelectionScene/2"));
        Engine.Frame(0f);
        Assert.Contains(AdRequested, log.ToString());
        Assert.Equal("2", GameManager.Instance.handIndex);
        Assert.NotNull(GameObject.Find("Washing"));
    }

    [Fact]
    public void Washing_SoapThenShowerThenTowelThenNext()
    {
        OpenWashing("1");
        Washing washing = Panel<Washing>("Washing");
        Assert.Equal("Hand1/hand", TextureOf("Washing/hand"));
        Assert.Equal("Hand1/nails", TextureOf("Washing/nails"));
        AssertTool("shower", false);

        // Soap shows its applier and pointer and stops its pulse tween; each finished tool name
        // hands readiness to the next, and only Towel brings sparkle and next.
        washing.SoapBtnClicked();
        Assert.True(At("Washing/soapApplier").activeSelf && At("Washing/handPointer").activeSelf);
        Assert.False(At("Washing/soap").GetComponent<TweenScale>().enabled);
        washing.ToolsApplyDone("Soap");
        AssertTool("soap", false);
        AssertTool("shower", true);

        washing.ShowerBtnClicked();
        Assert.True(At("Washing/showerApplier").activeSelf);
        washing.ToolsApplyDone("Shower");
        AssertTool("shower", false);
        AssertTool("towel", true);
        Assert.False(At("Washing/next").activeSelf);

        washing.TowelBtnClicked();
        Assert.True(At("Washing/towelApplier").activeSelf);
        washing.ToolsApplyDone("Towel");
        AssertTool("towel", false);
        Assert.True(At("Washing/sparkle").activeSelf && At("Washing/next").activeSelf);

        washing.NextBtnClicked();
        Engine.Frame(0f);
        Assert.Null(GameObject.Find("Washing"));
        Assert.NotNull(GameObject.Find("DressUp"));
    }

    [Fact]
    public void Washing_AnotherToolNameChangesNothing()
    {
        OpenWashing("1");
        // Names are matched case-sensitively, so "soap" leaves every tool as it was.
        Panel<Washing>("Washing").ToolsApplyDone("soap");
        AssertTool("soap", true);
        AssertTool("shower", false);
        Assert.False(At("Washing/next").activeSelf);
    }

    [Fact]
    public void SoundsOfPlay_OneShotsOnTheMainSourceAndLoopsOnTheLoopSource()
    {
        SoundManager sound = SoundManager.Instance;
        AudioSource loop = sound.inGameLoopAudioSource;
        sound.PlayButtonClickSound();
        sound.PlaySparkleSound();
        Assert.Contains("SoundManager plays click once", log.ToString());
        Assert.Contains("SoundManager plays sparkle once", log.ToString());

        sound.PlaySoapSound();
        Assert.Equal("soap", loop.clip.name);
        sound.PlayShowerSound();
        // Soap called while the shower loop is set does not take the loop source back from the
        // shower.
        sound.PlaySoapSound();
        Assert.Equal("shower", loop.clip.name);
        sound.PlayDryerSound();
        Assert.Equal("dryer", loop.clip.name);
        Assert.True(loop.isPlaying);
        sound.StopInGameLoop();
        Assert.False(loop.isPlaying);
        // The loop calls never change the main source's clip.
        Assert.Equal("menu music", sound.GetComponent<AudioSource>().clip.name);
    }

    [Fact]
    public void DressUp_GridsSlideAndEachItemDecoratesTheHand()
    {
        DressUp dressUp = OpenDressUp("2");
        Assert.Equal("Hand2/hand", TextureOf("DressUp/hand"));
        LockUnlockItems lastArt = At("DressUp/nailArt/66").GetComponent<LockUnlockItems>();
        // The last nail-art child, "66", carries id "66" and name "art".
        Assert.Equal(new[] { "66", "art" }, new[] { lastArt.id, lastArt.name });
        Assert.False(lastArt.isLocked || lastArt.lockIcon.activeSelf);

        GameObject rings = At("DressUp/rings");
        // Opening a grid slides it to y 0 and shows the black layer; closing it returns it to -800
        // and hides the layer.
        dressUp.SideButtonsClicked(rings);
        Assert.Equal(0f, rings.transform.localPosition.y);
        Assert.True(At("DressUp/blackLayer").activeSelf);
        dressUp.CrossBtnClicked(rings);
        Assert.Equal(-800f, rings.transform.localPosition.y);
        Assert.False(At("DressUp/blackLayer").activeSelf);

        // Each pick also checks that clicking an item slides its grid back to -800.
        Action<string, Action<GameObject>, string> pick = (grid, click, item) =>
        {
            dressUp.SideButtonsClicked(At("DressUp/" + grid));
            click(At("DressUp/" + grid + "/" + item));
            Assert.Equal(-800f, At("DressUp/" + grid).transform.localPosition.y);
        };
        pick("rings", dressUp.RingItemClicked, "3");
        Assert.Equal("ring 3", TextureOf("DressUp/ring"));
        Assert.True(At("DressUp/ring").activeSelf);
        Assert.Contains("SoundManager plays sparkle once", log.ToString());
        ParticleEmitter particles = At("DressUp/particles").GetComponent<ParticleEmitter>();
        Assert.True(particles.emit);
        Engine.Frame(1f);
        // One second of frame time ends the emission that the ring click started.
        Assert.False(particles.emit);

        pick("colors", dressUp.ColorItemClicked, "4");
        // Colour item "4" takes nailColors[3], so item names count from 1; a colour hides the
        // nail-art texture, and nail art then hides the colour layer.
        Assert.Equal(GameManager.Instance.nailColors[3], At("DressUp/nailColor").GetComponent<UITexture>().color);
        Assert.False(At("DressUp/nails").activeSelf);
        pick("nailArt", dressUp.NailArtItemClicked, "2");
        Assert.Equal("nail art 2", TextureOf("DressUp/nails"));
        Assert.False(At("DressUp/nailColor").activeSelf);
        pick("cushions", dressUp.CushionItemClicked, "10");
        Assert.Equal("cushion 10", TextureOf("DressUp/cushion"));
    }

    [Fact]
    public void DressUp_NextCelebratesAndHomeGoesBackToAFreshSelectionScreen()
    {
        DressUp dressUp = OpenDressUp("1");
        log.GetStringBuilder().Clear();
        dressUp.NextBtnClicked();
        Assert.Contains(AdRequested, log.ToString());
        Assert.True(At("DressUp/celebration").activeSelf && At("DressUp/finalButtons").activeSelf);
        Assert.False(At("DressUp/buttons").activeSelf || At("DressUp/next").activeSelf);
        dressUp.ShareBtnClicked();
        // EndsWith shows that Share plays only a click and prints nothing after it.
        Assert.EndsWith("SoundManager plays click once" + Environment.NewLine, log.ToString());

        dressUp.HomeBtnClicked();
        // Home pops both DressUp and Washing; the selection screen underneath starts its
        // one-second ad timer again.
        Engine.Frame(0f);
        Assert.Null(GameObject.Find("DressUp"));
        Assert.Null(GameObject.Find("Washing"));
        log.GetStringBuilder().Clear();
        Engine.Frame(1f);
        Assert.Contains(AdRequested, log.ToString());
        GameNavigationController.Instance.PopMenu();
        Assert.NotNull(GameObject.Find("MainMenu"));
    }

    [Fact]
    public void DressUp_PopupOverItKeepsItAsItWas()
    {
        DressUp dressUp = OpenDressUp("1");
        dressUp.RingItemClicked(At("DressUp/rings/5"));
        dressUp.RateBtnClicked();
        Engine.Frame(0f);
        Panel<RateScript>("RateUs").btnNotNow();
        Engine.Frame(0f);
        // The same DressUp component survives the popup, with its chosen ring still shown.
        Assert.Same(dressUp, Panel<DressUp>("DressUp"));
        Assert.Equal("ring 5", TextureOf("DressUp/ring"));
    }

    [Fact]
    public void VideoPopups_EachButtonClosesThePopup()
    {
        GameObject menu = GameObject.Find("MainMenu");
        // Each popup is pushed over the menu, and its button must remove it while the menu object
        // stays the same.
        Action<GameNavigationController.GameState, Action> close = (state, click) =>
        {
            GameNavigationController.Instance.PushPanel(state);
            Engine.Frame(0f);
            click();
            Assert.Null(GameObject.Find(state.ToString()));
            Assert.Same(menu, GameObject.Find("MainMenu"));
        };
        close(GameNavigationController.GameState.WatchVideo, () => Panel<WatchVideoPopup>("WatchVideo").OnWatchVideoButtonClicked());
        close(GameNavigationController.GameState.WatchVideo, () => Panel<WatchVideoPopup>("WatchVideo").OnCancelButtonClicked());
        close(GameNavigationController.GameState.TryLaterVideo, () => Panel<TryLaterVideoPopup>("TryLaterVideo").OnOKButtonClicked());
    }

    [Fact]
    public void SoundSettings_MuteTheMainSourceAndSwapTheBackgroundClip()
    {
        SoundManager sound = SoundManager.Instance;
        AudioSource music = sound.GetComponent<AudioSource>();
        sound.PlaySoapSound();
        // Mute affects only the main source; the loop started by soap stays unmuted.
        sound.PlayMuteSound();
        Assert.True(music.mute);
        Assert.False(sound.inGameLoopAudioSource.mute);
        sound.PlayUnMuteSound();
        Assert.False(music.mute);

        sound.PlayBackgroundSound();
        Assert.Equal("game music", music.clip.name);
        sound.PlayEndGameSound();
        Assert.Equal("end music", music.clip.name);
        sound.PlayMenuBackgroundSound();
        Assert.Equal("menu music", music.clip.name);
        // Swapping background clips keeps the main source playing, and the earlier loop runs on.
        Assert.True(music.isPlaying && sound.inGameLoopAudioSource.isPlaying);
    }

    [Fact]
    public void Pause_HoldsInvokeDelaysUntilUnpaused()
    {
        DressUp dressUp = OpenDressUp("1");
        GameManager.Instance.PauseGame();
        dressUp.RingItemClicked(At("DressUp/rings/1"));
        // While paused, five seconds of frames do not stop the particles; after unpausing, one
        // second does, so the Invoke delay waits for game time.
        Engine.Frame(5f);
        ParticleEmitter particles = At("DressUp/particles").GetComponent<ParticleEmitter>();
        Assert.True(particles.emit);
        GameManager.Instance.UnPauseGame();
        Engine.Frame(1f);
        Assert.False(particles.emit);
    }

    [Fact]
    public void Unlock_SaveDataIsReadBackByValidateItem()
    {
        // The item starts locked, and ValidateItem reads true before saving; after SaveData and a
        // reload from disk it reads false.
        LockUnlockItems item = new LockUnlockItems("07", "gem", "07", 0, true);
        Assert.True(DataProvider.ValidateItem("07", "gem"));
        item.SaveData();
        Assert.False(item.isLocked);
        // Setting the path drops what is in memory, so the saved file is read as the next run would.
        PlayerPrefs.path = PlayerPrefs.path;
        Assert.False(DataProvider.ValidateItem("07", "gem"));
    }

    [Fact]
    public void Quit_LastGameManagerSetsQuittingAndInstanceAnswersNull()
    {
        // Dispose calls Quit again afterwards; once quitting, Instance returns null.
        Engine.Quit();
        Assert.True(Singleton<GameManager>.applicationIsQuitting);
        Assert.Null(GameManager.Instance);
    }
}

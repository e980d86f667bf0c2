using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows one panel per GameState and keeps a stack of states. A panel that is left is destroyed and
/// comes back as a fresh instance of its prefab; a popup opens over the panel beneath, which stays.
/// </summary>
public class GameNavigationController : Singleton<GameNavigationController>
{

    public enum GameState
    {
        MainMenu,
        SelectionScene,
        Washing,
        DressUp,
        RateUs,
        WatchVideo,
        TryLaterVideo
    }

    // One prefab per GameState, in the enum's order.
    public GameObject[] panels;

    private Stack<GameState> states = new Stack<GameState>();
    private Dictionary<GameState, GameObject> shownPanels = new Dictionary<GameState, GameObject>();

    void Start()
    {
        PushPanel(GameState.MainMenu);
    }

    public void PushPanel(GameState state)
    {
        if (states.Count > 0 && state < GameState.RateUs)
        {
            HidePanel(states.Peek());
        }
        states.Push(state);
        ShowPanel(state);
    }

    public void PopMenu()
    {
        HidePanel(states.Pop());
        ShowPanel(states.Peek());
    }

    public void PopMenuToState(GameState state)
    {
        while (states.Peek() != state)
        {
            HidePanel(states.Pop());
        }
        ShowPanel(state);
    }

    // A panel still shown under a closed popup is kept as it is.
    void ShowPanel(GameState state)
    {
        if (!shownPanels.ContainsKey(state))
        {
            GameObject panel = Instantiate(panels[(int)state]);
            panel.SetActive(true);
            shownPanels[state] = panel;
        }
    }

    void HidePanel(GameState state)
    {
        GameObject panel;
        if (shownPanels.TryGetValue(state, out panel))
        {
            Destroy(panel);
            shownPanels.Remove(state);
        }
    }

}

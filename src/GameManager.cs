/*
 * Keeps game-wide state across scenes: the selected hand, the nail colour table and the lock data
 * for rings, nail art, colours and cushions, which DressUp reads when it starts. Awake loads that
 * data from DataProvider and then keeps this object alive across scene loads, or destroys it when
 * a tagged GameManager already exists.
 */
using UnityEngine;

public class GameManager : Singleton<GameManager> {

    public string handIndex;
    public Color[] nailColors;

    public LockUnlockItems[] ringsList;
    public LockUnlockItems[] nailArtList;
    public LockUnlockItems[] colorsList;
    public LockUnlockItems[] cushionsList;




    public Player player;

    public bool isPaused;
    public bool isSoundPaused;

    public void PauseGame()
    {
        isPaused = true;
        // A timeScale of 0 freezes time-scaled updates until UnPauseGame sets it back to 1.
        Time.timeScale = 0;
    }

    public void UnPauseGame()
    {
        isPaused = false;
        Time.timeScale = 1;
    }


    void Awake()
    {

        GetData();

        if (GameObject.FindGameObjectsWithTag("GameManager").Length > 1) {
			Destroy (gameObject);
		} else {
			DontDestroyOnLoad (gameObject);
		}
        Instance.isSoundPaused = false;
    }

    void GetData() {

        ringsList = DataProvider.GetRingsData();
        colorsList = DataProvider.GetNailsColorsData();
        nailArtList = DataProvider.GetNailsArtData();
        cushionsList = DataProvider.GetCushionsData();

    }

    public void OnDestroy()
	{
		// When no tagged GameManager is left, marks the singleton as quitting.
		if ( GameObject.FindGameObjectsWithTag("GameManager").Length <1) {
			Singleton<GameManager>.applicationIsQuitting = true;
		}
	}

}

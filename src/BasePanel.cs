using UnityEngine;

/// <summary>
/// Base of every panel that GameNavigationController shows.
/// </summary>
public class BasePanel : MonoBehaviour
{

    public AdsUtilityManager aum
    {
        get { return AdsUtilityManager.Instance; }
    }

}

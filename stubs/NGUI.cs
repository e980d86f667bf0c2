// Stand-in for the NGUI widgets that the game uses: a texture widget and two tweens, with only the
// members that it calls. Nothing is drawn; a tween goes to its end or back to its start at once.
using UnityEngine;

public class UITexture : MonoBehaviour
{
    public Texture mainTexture;
    public float alpha = 1f;
    public Color color = Color.white;
}

public class TweenScale : MonoBehaviour
{
}

public class TweenPosition : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to;

    public void PlayForward()
    {
        transform.localPosition = to;
    }

    public void PlayReverse()
    {
        transform.localPosition = from;
    }
}

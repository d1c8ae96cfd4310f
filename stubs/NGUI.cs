// Stand-in for the NGUI plug-in's UIEventListener, UISlider and UILabel, which can't be had here,
// written from the game's calls. A click reaches a button as the "OnClick" message, as NGUI's
// camera sends it; nothing is drawn.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    // Gets the object's listener, or adds one.
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener ? listener : go.AddComponent<UIEventListener>();
    }

    void OnClick()
    {
        if (onClick != null)
            onClick(gameObject);
    }
}

public class UISlider : MonoBehaviour
{
    public float sliderValue;
}

public class UILabel : MonoBehaviour
{
    public string text;
}

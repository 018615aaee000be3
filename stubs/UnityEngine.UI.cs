// Stand-in for Unity's UI (UnityEngine.UI): labels, images and buttons that keep their state; the
// host prints the labels and delivers the clicks.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

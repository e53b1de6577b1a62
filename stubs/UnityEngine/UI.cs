/*
 * Stand-in for Unity's UI package (UnityEngine.UI): Text, Image and Button keep what the scripts set;
 * nothing is drawn.
 */
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize = 14;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1;
    }

    public class Button : Behaviour { }
}

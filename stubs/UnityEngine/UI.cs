// Stand-in for the Unity engine's UI components, not the engine itself: what the scripts read of
// them, a Button, an Image's colour and a Text's text.
namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

// Stand-in for the Unity engine (UnityEngine.UI.Text): the string it would draw.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

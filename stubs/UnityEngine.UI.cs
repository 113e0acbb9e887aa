// Stand-in for Unity's UI package (namespace UnityEngine.UI): the UI state that the game's scripts
// set and read. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public virtual Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public virtual Material material { get; set; }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Text : Graphic
    {
        public virtual string text { get; set; }
    }

    public class Slider : Behaviour
    {
        public virtual float value { get; set; } = 1f;
    }
}

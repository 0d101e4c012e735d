// Stand-in for Unity's UI components: they hold what they show, and the example prints it.
namespace UnityEngine.UI
{
    public class Toggle : Component
    {
        public bool isOn;
    }

    /// <summary>Unity's default range: a value is kept within 0 to 1.</summary>
    public class Slider : Component
    {
        float current;

        public float value
        {
            get => current;
            set => current = value < 0f ? 0f : value > 1f ? 1f : value;
        }
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text = "";
        public Color color = new Color(0f, 0f, 0f);
    }
}

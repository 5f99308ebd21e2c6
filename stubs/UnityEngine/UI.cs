// Stand-in for the Unity engine's UI (not Unity itself): the text and slider that the game's screens set.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        float current;
        public float minValue;
        public float maxValue = 1f;

        /// <summary>Kept between minValue and maxValue.</summary>
        public float value
        {
            get => current;
            set => current = Mathf.Clamp(value, minValue, maxValue);
        }
    }
}

// Stand-in for the engine's UI components (namespace UnityEngine.UI). The renderer is not rebuilt:
// a change a player would see is printed as one line.
using System;
using System.Globalization;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        Sprite current;
        Color tint = new Color(1f, 1f, 1f, 1f);

        public Sprite sprite
        {
            get { return current; }
            set
            {
                if (current == value) return;
                current = value;
                Engine.Print("[sprite] " + name + " = " + (value == null ? "none" : value.name));
            }
        }

        public Color color
        {
            get { return tint; }
            set
            {
                bool changed = tint.a != value.a;
                tint = value;
                if (changed) Engine.Print("[alpha] " + name + " = " + value.a.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>Sprites here carry no art, so there is no size to take.</summary>
        public void SetNativeSize()
        {
        }
    }

    public class Text : Behaviour
    {
        string current = string.Empty;

        public string text
        {
            get { return current; }
            set
            {
                if (current == value) return;
                current = value;
                Engine.Print("[text] " + name + " = " + value);
            }
        }
    }

    public class Slider : Behaviour
    {
        float current;

        /// <summary>Kept between 0 and 1, the slider's range.</summary>
        public float value
        {
            get { return current; }
            set
            {
                value = Math.Clamp(value, 0f, 1f);
                if (current == value) return;
                current = value;
                Engine.Print("[slider] " + name + " = " + value.ToString(CultureInfo.InvariantCulture));
            }
        }
    }
}

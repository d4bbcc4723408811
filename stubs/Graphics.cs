// A stand-in for the Unity engine: what the scripts set on renderers, animators and the UI. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Animator : Component
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => integers[name] = value;

        public int GetInteger(string name) => integers.GetValueOrDefault(name);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public int fontSize;
        public Color color = Color.white;
    }

    public class Image : Component
    {
        public Color color = Color.white;
    }

    public class Button : Component
    {
    }
}

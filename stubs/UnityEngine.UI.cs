// Part of the plain stand-in for the Unity engine: its UI types.
namespace UnityEngine.UI;

public class Slider : Component
{
    public float value;
}

public class Text : Component
{
    public string text;
}

public class Image : Component { }

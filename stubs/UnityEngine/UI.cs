// A plain stand-in for the Unity engine's UI, with no drawing.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
    /// <summary>
    /// This color starts at all zeros, whereas Unity's UI graphics start white.
    /// </summary>
    public Vector4 color;
}

public class Image : Component { }

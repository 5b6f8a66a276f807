// Stand-in for Unity's UI: only the fields the scripts set.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}

public class Image : Component
{
    public Sprite sprite;
}

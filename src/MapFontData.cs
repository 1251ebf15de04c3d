// One font of a language's font config: the font the screens were made with (by name) and the
// font this language shows instead.
[System.Serializable]
public class MapFontData
{
    public string fontName = string.Empty;
    public UIFont font;
}

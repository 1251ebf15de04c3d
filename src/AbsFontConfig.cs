using UnityEngine;

// A language's font config (an asset under Resources/FontConfig named after the language): which
// font each of the screens' fonts is replaced with.
public class AbsFontConfig : MonoBehaviour
{
    public MapFontData[] fonts = new MapFontData[0];

    /// <summary>The entry for the font; a font with none keeps itself.</summary>
    public MapFontData GetFontDynamicWithLanguage(UIFont font)
    {
        foreach (MapFontData data in fonts)
        {
            if (data.fontName == font.name && data.font != null) return data;
        }
        return new MapFontData { fontName = font.name, font = font };
    }
}

// A text colour of the colour tools (equipment quality, formation buffs, bonus stats): the colour
// as six hex digits, given to a label as an NGUI colour tag.
[System.Serializable]
public class TextFormatData
{
    public string color = "ffffff";

    /// <summary>"[rrggbb]"; the text after it ends with "[-]".</summary>
    public string GetColor()
    {
        return "[" + color + "]";
    }
}

// A text colour of the colour tools (equipment quality, formation buffs, bonus stats): the colour
// as six hex digits, given to a label as an NGUI colour tag.
[System.Serializable]
public class TextFormatData
{
    public string color = "ffffff";

    /// <summary>"rrggbb"; the caller puts it in brackets and ends the text with "[-]".</summary>
    public string GetColor()
    {
        return color;
    }
}

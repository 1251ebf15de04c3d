// How a label's text is styled: its colour (hex, as NGUI colour tags take it) and effect colour.
public class TextFormatData
{
    public string color;
    public string effectColor;
}

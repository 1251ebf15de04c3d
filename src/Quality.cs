// Equipment quality, lowest first.
public enum Quality
{
    White,
    Green,
    Blue,
    Purple,
    Orange
}

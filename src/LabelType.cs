/// <summary>
/// Label text styles, from NONE through case changes to bold, italic and three dots.
/// </summary>
public enum LabelType
{
    NONE, FIRT_LETTER_TO_UPPER,   ALL_UPPER,  ADDITIONAL , BOLD, ITALIC, THREE_DOT
}

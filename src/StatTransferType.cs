/// <summary>
/// PLUS is 0; the percent forms are 2 and 3. NONE (4, added after them) shows no bonus.
/// </summary>
public enum StatTransferType
{
    PLUS,
    MINUS,
    PLUS_PERCENT,
    MINUS_PERCENT,
    NONE
}

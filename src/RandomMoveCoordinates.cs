/// <summary>
/// The axes random movement uses: none, one of three axis pairs, or all three axes.
/// </summary>
public enum RandomMoveCoordinates
{
    None,
    XY,
    XZ,
    YZ,
    XYZ
}

/// <summary>
/// The UI camera a popup uses: NONE at 0, and UI_1 to UI_4 at 1 to 4.
/// </summary>
public enum PopupCamera
{
    NONE, UI_1, UI_2 , UI_3, UI_4
}

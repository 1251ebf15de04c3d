// The character speaking in a dialog, by the portrait number the dialog config gives.
public enum TutorialNpc
{
    NONE
}

// The side of the story dialog an NPC stands on; the value indexes the dialog's left/right anchor
// settings.
public enum NpcAnchor
{
    LEFT = 0,
    RIGHT = 1
}

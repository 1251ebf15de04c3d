// The game's own NGUI toggle for tabs and switches: an NGUI toggle whose value the screens set.
public class UIToggleVer2 : UIToggle
{
}

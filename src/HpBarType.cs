// Which health bar the HUD over a character shows: none, the small bar or the medium (boss) bar.
public enum HpBarType
{
    NONE,
    SMALL,
    MEDIUM
}

/// <summary>
/// The popup a sale starts from: hero and scroll, or equipment.
/// </summary>
public enum SellSource
{
    HERO_AND_SCROLL_POPUP,
    EQUIPMENT_POPUP
}

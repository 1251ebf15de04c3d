/*
 * Shows a price with its currency sprite, using gold when the gold value is above zero and gem
 * otherwise.
 */
using rot.config;
using UnityEngine;

public class PriceWithUnitView : MonoBehaviour
{
    public UILabel price;

    public UISprite unit;

    public void SetPrice(int gold, int gem, string overridedContent = null)
    {
        if (gold > 0)
        {
            price.text = Utils.NumberFormat(gold);
            unit.spriteName = "gold";
        }
        else
        {
            price.text = Utils.NumberFormat(gem);
            unit.spriteName = "gem";
        }
        // Non-empty override text replaces the number but keeps the chosen sprite; for example,
        // gold 0 and gem 50 with "FREE" show "FREE" next to the gem icon.
        if (!string.IsNullOrEmpty(overridedContent))
        {
            price.text = overridedContent;
        }
    }
}

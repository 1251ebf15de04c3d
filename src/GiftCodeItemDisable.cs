/*
 * Entry shown only while the constant config enables gift codes.
 */
using drataTo.Utils.Core;

public class GiftCodeItemDisable : AbsItemEnable
{
    public override bool IsEnableEvent() {
        return Service.Get<ConfigManager>().GetConstantConfig().enableGiftCode;
    }
}

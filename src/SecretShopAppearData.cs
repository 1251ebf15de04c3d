using drataTo.Utils.Core;

// The secret shop's appearance, kept until the main screen announces it; made at start and registered, nothing in this code base reads it yet.
public class SecretShopAppearData
{
    public SecretShopAppearData()
    {
        Service.Set(this);
    }
}

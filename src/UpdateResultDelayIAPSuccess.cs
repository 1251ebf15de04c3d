// A purchase the store confirmed while the game was away: the product and the gems it left.
public class UpdateResultDelayIAPSuccess
{
    public string sku;
    public int gem;
}

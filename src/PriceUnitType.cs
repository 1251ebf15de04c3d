/// <summary>
/// The currency a price is paid in: gold, gem or real money.
/// </summary>
public enum PriceUnitType
{
    GOLD, GEM, REAL_MONEY
}

using System.Collections.Generic;

// A random coupon: the stars of the heroes it can give (weight by star) and its description key.
public class CouponInfo
{
    public int id { get; set; }
    public string explain { get; set; }
    public Dictionary<string, int> starRates { get; set; }

    public int MinStar()
    {
        int min = int.MaxValue;
        foreach (string star in starRates.Keys) if (int.Parse(star) < min) min = int.Parse(star);
        return min == int.MaxValue ? 0 : min;
    }

    public int MaxStar()
    {
        int max = 0;
        foreach (string star in starRates.Keys) if (int.Parse(star) > max) max = int.Parse(star);
        return max;
    }
}

/*
 * Coupons stay keyed by their id as text; MapValue writes each key into its coupon as a number,
 * and the lookup turns an int back into that text.
 */
using System.Collections.Generic;

// The "RandomCouponConfig" table: random coupons by id.
public class RandomCouponConfig : IConfig
{
    public Dictionary<string, CouponInfo> coupon = new Dictionary<string, CouponInfo>();

    public void MapValue()
    {
        foreach (KeyValuePair<string, CouponInfo> pair in coupon)
        {
            // A key that is not a number throws here.
            pair.Value.id = int.Parse(pair.Key);
            if (pair.Value.starRates == null) pair.Value.starRates = new Dictionary<string, int>();
        }
    }

    /// <summary>Null for an unknown id.</summary>
    public CouponInfo GetCouponInfoById(int id)
    {
        CouponInfo info;
        coupon.TryGetValue(id.ToString(), out info);
        return info;
    }
}

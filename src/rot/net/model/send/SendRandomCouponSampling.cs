using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "RANDOM_COUPON_SAMPLING"; nothing in this code base builds one with parameters.
    public class SendRandomCouponSampling : BaseReq
    {
        public SendRandomCouponSampling() : base(CmdId.RANDOM_COUPON_SAMPLING.ToString())
        {
        }
    }
}

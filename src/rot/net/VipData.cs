/*
 * Carries VIP points and level, read as ints from an SFS object that the base class also receives.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net
{
    public class VipData : BaseRec
    {
        public VipData(ISFSObject data)
            : base(data)
        {
            vipPoint = data.GetInt("vipPoint");
            vipLevel = data.GetInt("vipLevel");
        }

        public VipData()
        {
        }

        public int vipPoint { get; set; }

        public int vipLevel { get; set; }
    }
}

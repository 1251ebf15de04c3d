/*
 * Carries one user id string. GetParams adds it under "userId" to the parameter object from
 * BaseReq and returns it, reading the field at call time.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "READ_USER_DETAIL_INFO": userId.
    public class SendReadUserDetailInfo : BaseReq
    {
        public string userId;

        public SendReadUserDetailInfo(string userId) : base(CmdId.READ_USER_DETAIL_INFO.ToString())
        {
            this.userId = userId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("userId", userId);
            return param;
        }
    }
}

using core.drataTo.Network;
using Sfs2X.Entities.Data;

// A request that fills one object with its parameters and sends it under its command id.
public class BaseReqModel : BaseReq
{
    protected ISFSObject param = new SFSObject();

    public BaseReqModel(CmdId cmdId) : base(cmdId.ToString())
    {
    }

    public override ISFSObject GetParams()
    {
        return param;
    }
}

/*
 * Asks for a tutorial step's data: the constructor fixes the command, and GetParams adds the step
 * number to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "TUTORIAL_PREPARE_DATA": step.
    public class SendTutorialPrepareData : BaseReq
    {
        public int step;

        public SendTutorialPrepareData(int step) : base(CmdId.TUTORIAL_PREPARE_DATA.ToString())
        {
            this.step = step;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("step", step);
            return param;
        }
    }
}

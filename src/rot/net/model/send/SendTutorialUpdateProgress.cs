/*
 * Records tutorial progress: the constructor fixes the command, and GetParams adds the step number
 * to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "TUTORIAL_UPDATE_PROGRESS": step.
    public class SendTutorialUpdateProgress : BaseReq
    {
        public int step;

        public SendTutorialUpdateProgress(int step) : base(CmdId.TUTORIAL_UPDATE_PROGRESS.ToString())
        {
            this.step = step;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // The step goes as given, so the same step can be sent more than once.
            param.PutInt("step", step);
            return param;
        }
    }
}

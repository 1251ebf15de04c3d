using Sfs2X.Entities.Data;

namespace core.drataTo.Network
{
    /// <summary>
    /// A request to the game's server extension: the command it names and the parameters it sends.
    /// Subclasses add their own keys to param in GetParams.
    /// </summary>
    public class BaseReq
    {
        public readonly string cmdId;
        protected ISFSObject param = new SFSObject();

        public BaseReq(string cmdId)
        {
            this.cmdId = cmdId;
        }

        public virtual ISFSObject GetParams()
        {
            return param;
        }
    }
}

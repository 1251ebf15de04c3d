/*
 * Sends the AUTOPLAY command with the dungeon id added as the int "dungeonId".
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace Barebones.Networking
{
    // The request "AUTOPLAY": may the player auto-repeat the dungeon (dungeonId)?
    public class SendAutoplay : BaseReq
    {
        public int dungeonId;

        public SendAutoplay(int dungeonId) : base(CmdId.AUTOPLAY.ToString())
        {
            this.dungeonId = dungeonId;
        }

        public override ISFSObject GetParams()
        {
            // Adds to the base request's parameters rather than starting a fresh object.
            ISFSObject param = base.GetParams();
            param.PutInt("dungeonId", dungeonId);
            return param;
        }
    }
}

/*
 * Flips one card: the constructor fixes the command, and GetParams adds the map item id to the
 * base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // Turning a card of the two-of-a-kind board: mapItemId.
    public class SendTwoOfAKindFlipCard : BaseReq
    {
        public int mapItemId;

        public SendTwoOfAKindFlipCard(int mapItemId) : base(CmdId.TWO_OF_A_KIND_FLIP_CARD.ToString())
        {
            this.mapItemId = mapItemId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // Sent as given; this class does not track which cards are already turned.
            param.PutInt("mapItemId", mapItemId);
            return param;
        }
    }
}

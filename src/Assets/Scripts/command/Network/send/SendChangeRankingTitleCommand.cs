/*
 * Sends a request to change the player's ranking title: the command wraps the injected title id in
 * a request object, and the connector sends that object to the server.
 */
using core.drataTo.Network;
using rot.net;
using Sfs2X.Entities.Data;
using Assets.Scripts.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendChangeRankingTitleCmd : Command
    {
        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public int rankingTitleId { get; set; }

        public override void Execute()
        {
            connector.SendChangeRankingTitleRequestToServer(new SendChangeRankingTitleData(rankingTitleId));
        }
    }

    public class SendChangeRankingTitleData : BaseReq
    {

        private int rankingTitleId;

        /// <summary>
        /// The base request is built with the name of the CHANGE_RANKING_TITLE command id as its
        /// command string.
        /// </summary>
        public SendChangeRankingTitleData(int rankingTitleId) : base(global::CmdId.CHANGE_RANKING_TITLE.ToString())
        {
            this.rankingTitleId = rankingTitleId;
        }

        public override ISFSObject GetParams()
        {
            // Adds the title id under the key rankingTitleId to the parameters that the base
            // request builds.
            ISFSObject param = base.GetParams();
            param.PutInt("rankingTitleId", rankingTitleId);
            return param;
        }
    }
}

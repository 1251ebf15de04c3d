/*
 * Reads the opponents list by passing the server's object through JSON and back.
 */
using Sfs2X.Entities.Data;

namespace rot.net.model.receive
{
    // The reply to a search for arena opponents: "opponents".
    public class RecPvpFindOpponents : BaseRecModel
    {
        public OpponentData[] opponents = new OpponentData[0];

        /// <summary>
        /// JsonMapper.ToObject needs a parameterless constructor to build the temporary instance.
        /// </summary>
        public RecPvpFindOpponents()
        {
        }

        public RecPvpFindOpponents(ISFSObject obj)
        {
            opponents = LitJson.JsonMapper.ToObject<RecPvpFindOpponents>(ISFSObjectSerializer.ToJson(obj)).opponents;
        }
    }
}

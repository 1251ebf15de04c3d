/*
 * Reports a finished crusade battle under END_CRUSADE: the battle id, the result, the player's
 * fallen heroes as an int array, each opponent hero's id and hp, and the frame count. GetParams
 * turns the status array into an SFS array of small objects, one for each opponent hero.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The end of a crusade battle: battleId, result, the player's heroes that fell, each enemy
    // hero's hp left, and the frames played.
    public class SendEndCrusade : BaseReq
    {
        public string battleId;
        public bool result;
        public int[] deadHeroes;
        /// <summary>
        /// This must not be null by the time GetParams runs, since the loop reads its Length.
        /// </summary>
        public OpponentHeroStatus[] opponentHeroStatus;
        public int elapsedFrames;

        public SendEndCrusade(string battleId, bool result, int[] deadHeroes, OpponentHeroStatus[] opponentHeroStatus, int elapsedFrames) : base(CmdId.END_CRUSADE.ToString())
        {
            this.battleId = battleId;
            this.result = result;
            this.deadHeroes = deadHeroes;
            this.opponentHeroStatus = opponentHeroStatus;
            this.elapsedFrames = elapsedFrames;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("battleId", battleId);
            param.PutBool("result", result);
            param.PutIntArray("deadHeroes", deadHeroes);
            // Each status becomes its own object in the array, kept in order. For example, {heroId
            // 7, hp 0} then {heroId 9, hp 120} give an array of two objects in that order.
            ISFSArray status = new SFSArray();
            // An empty status array still sends the key, holding an empty SFS array.
            for (int i = 0; i < opponentHeroStatus.Length; i++)
            {
                ISFSObject hero = new SFSObject();
                hero.PutInt("heroId", opponentHeroStatus[i].heroId);
                hero.PutInt("hp", opponentHeroStatus[i].hp);
                status.AddSFSObject(hero);
            }
            param.PutSFSArray("opponentHeroStatus", status);
            param.PutInt("elapsedFrames", elapsedFrames);
            return param;
        }
    }
}

/*
 * Logs the injected PromptData array and passes it to the checkUserDataCallBack held by
 * CacheServerRequestData. That callback is expected to be set before this command runs.
 */
using Assets.Scripts.net.model.userdata;
using rot.main.telvodexager;
using rot.main.signals;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnReadSimplifiedUserDataOutgameCommand : Command
    {
        [Inject]
        public PromptData[] data { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            GameLog.Log("ReadSimplifiedUserDataOutgame", data);
            cacheServerRequestData.checkUserDataCallBack.Invoke(data);
        }
    }
}

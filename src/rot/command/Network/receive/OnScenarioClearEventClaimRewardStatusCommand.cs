/*
 * Logs the API status reply that arrives when claiming a scenario-clear event reward; it does
 * nothing else.
 */
using rot.main.telvodexager;
using rot.net;
using rot.net.model;
using strange.extensions.command.impl;
using rot.main.signals;
using Sfs2X.Entities.Data;
using rot.net.model.recv;

namespace rot.command.Network.receive
{
    public class OnScenarioClearEventClaimRewardStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
        }
    }
}

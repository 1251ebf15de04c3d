/*
 * Logs the API status of a quest metric update reply through the network status log; nothing else
 * happens.
 */
using UnityEngine;
using strange.extensions.command.impl;
using rot.net.model.recv;

namespace rot.command.Network.receive
{
    public class OnUpdateQuestMetricStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
        }
    }
}

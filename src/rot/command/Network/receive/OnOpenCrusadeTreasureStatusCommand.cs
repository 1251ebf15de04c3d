/*
 * Handles the failure status for opening a crusade treasure; the injected status is received, but
 * Execute does nothing with it.
 */
using strange.extensions.command.impl;
using rot.net.model.recv;

namespace rot.command.Network.receive
{
    public class OnOpenCrusadeTreasureStatusCommand : Command
    {

        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
        }
    }
}

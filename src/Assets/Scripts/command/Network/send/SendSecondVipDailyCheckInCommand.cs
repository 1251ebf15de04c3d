// Sends the VIP daily check-in.
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// Sends the injected check-in model as it is; the command does not touch the player's VIP
    /// data, such as the daily check-in count.
    /// </summary>
    public class SendSecondVipDailyCheckInCommand : Command
    {
        [Inject]
        public SendSecondVipDailyCheckIn send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendSecondVipDailyCheckInRequest(send);
        }
    }
}

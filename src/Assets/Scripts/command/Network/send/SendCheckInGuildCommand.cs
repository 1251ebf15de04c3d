/*
 * Hands the injected guild check-in request object to the connector, which sends it to the server;
 * nothing is cached.
 */
using UnityEngine;
using rot.net.model.send;
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendCheckInGuildCommand : Command
    {
        [Inject]
        public SendCheckInGuild send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            this.connector.SendCheckInGuildRequest(this.send);
        }
    }
}

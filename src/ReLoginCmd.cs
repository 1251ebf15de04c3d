/*
 * Logs, then restarts the network connection to the server that LoginTelvoDexager reports as
 * currently selected, by dispatching its ip and port on the init-connection signal.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.telvodexager;
using rot.net;

public class ReLoginCmd : Command
{
    public ReLoginCmd()
    {
    }

    [Inject]
    public LogoutSignal logoutSignal { get; set; }

    public override void Execute()
    {
        DLog.Log("relogin");

        SocketData socketData = Service.Get<LoginTelvoDexager>().GetCurrentSelectServer();
        Service.Get<SignalManager>().initNetworkConnectionSignal.Dispatch(socketData.ip, socketData.port);
    }
}

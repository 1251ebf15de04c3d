// Logs the player out: the saved login is wiped and the connection is closed by hand, which the connection-lost handler passes over without a popup.
using drataTo.Utils.Core;
using rot.net;
using strange.extensions.command.impl;

public class LogoutCmd : Command
{
	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		Service.Get<LoginTelvoDexager>().Logout();
		connector.Disconect();
	}
}

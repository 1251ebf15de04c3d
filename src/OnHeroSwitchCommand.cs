// The server swapped the two team slots; the reply names them as the request did.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnHeroSwitchCommand : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	public override void Execute()
	{
		Service.Get<UserTeam>().SwapHeroInTeam((Purpose)obj.GetInt("teamToSwitch"), obj.GetInt("sourcePos"), obj.GetInt("destinationPos"));
	}
}

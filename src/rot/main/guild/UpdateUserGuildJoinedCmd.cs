// An accepted joining request: the guild it joined is the player's guild.
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

namespace rot.main.guild
{
	public class UpdateUserGuildJoinedCmd : Command
	{
		[Inject]
		public Guild guild { get; set; }

		public override void Execute()
		{
			UserGuildData guildData = Service.Get<UserData>().userGuildData;
			guildData.joinedGuild = guild;
			guildData.guildId = guild.id;
		}
	}
}

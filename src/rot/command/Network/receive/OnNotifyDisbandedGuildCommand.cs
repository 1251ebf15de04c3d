/*
 * Clears the player's guild membership when the server reports that the guild was disbanded, then
 * tells the player. On the main screen or in the guild scene a disband popup is shown. Anywhere
 * else the event is stored as a guild action log instead.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyDisbandedGuildCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("notify disbanded guild", obj);

            int guildId = obj.GetInt("guildId");
            
            string masterId = "Abcxyz";


            /////////////
            // EFFECT //

            Service.Get<UserData>().userGuildData.joinedGuild = null;
            // The membership is reset first, so both the popup branch and the log branch run with
            // no joined guild and a guild id of -1.
            Service.Get<UserData>().userGuildData.guildId = -1;

            if (GuildUtils.IsInMainScreen()
                || GuildUtils.IsInGuildScene())
            {
                ErrorPopupParameter popupParam = new ErrorPopupParameter(LocalizationText.GUILD_DISBAND_ACTION_LOG,
                    LocalizationText.OK,
                    new EventDelegate(() =>
                    {
                        // The scene is checked again when OK is pressed, so a player who has left
                        // the guild scene by then is not sent to the main scene.
                        if (GuildUtils.IsInGuildScene())
                        {
                            Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
                        }
                    }),
                    ErrorPopupPriority.GUILD_DISBAND);
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(popupParam);
            }
            else
            {
                // Outside those screens no popup is raised, and the log entry is kept in the
                // user's guild data.
                Service.Get<UserData>().userGuildData.AddNewLog(new DisbandGuildActionLog());
            }
        }
    }
}

/*
 * Handles the server's answer to the player's own request to join a guild. An accepted answer
 * carries the joined guild, which is built and sent on two signals. The pending request is then
 * removed, and the player is told by popup on the main screen or by a stored action log elsewhere.
 * Any other status only removes the pending request.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyGuildJoiningRequestCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateGuildSuggestionSignal updateGuildSuggestionSignal { get; set; }

        [Inject]
        public OnSendGuildJoiningRequestResponseSignal onSendGuildJoiningRequestResponseSignal { get; set; }
        
        [Inject]
        public UpdateGuildJoiningRequestSignal updateGuildJoiningRequestSignal { get; set; }
        
        [Inject]
        public UpdateUserGuildJoinedSignal updateUserGuildJoinedSignal { get; set; }

        [Inject]
        public OnUpdateUserGuildJoinedSignal onUpdateUserGuildJoinedSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("notify guild joining request", obj);

            // The response carries the request id and its status, and the status decides the
            // branch below.
            GuildJoiningRequest response = new GuildJoiningRequest(obj.GetSFSObject ("response"));

            if (response.status == RequestStatus.Accepted)
            {
                Guild data = new Guild(obj.GetSFSObject("joinedGuild"));
                // The same Guild instance is passed to both signals, so both handlers receive one
                // object.
                updateUserGuildJoinedSignal.Dispatch(data);
                onUpdateUserGuildJoinedSignal.Dispatch(data);
                // In both branches the answered request is dropped by its id from the user's guild
                // data.
                Service.Get<UserData>().userGuildData.RemoveRequest(response.requestId);
                
                // added new log also show popup if guild requested is accepted
                if (GuildUtils.IsInMainScreen())
                {
                    // The popup text is the localized join message formatted with the joined
                    // guild's name.
                    Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(string.Format(LocalizationText.JOIN_GUILD_ACTION_LOG, data.name), LocalizationText.OK, ErrorPopupPriority.DEFAULT));
                }
                else
                {
                    Service.Get<UserData>().userGuildData.AddNewLog(new JoinGuildActionLog());
                }
            }
            else
            {
                Service.Get<UserData>().userGuildData.RemoveRequest(response.requestId);
            }
        }
    }
}

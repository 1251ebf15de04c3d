/*
 * Handles an incoming public chat message. It builds a PublicMessageObject whose sender name is
 * prefixed with a ranking title when ranking is enabled, and stores it under the chat group
 * derived from the room name. If the cached chat popup is missing or inactive, the message goes to
 * the notification system. Otherwise the open popup is updated directly.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;
using rot.main.views.chat;

namespace rot.command.Network.receive
{
    public class OnPublicMessageCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            string message = obj.GetUtfString("message");
            string senderUserId = obj.GetUtfString("senderUserId");
            string senderDisplayName = obj.GetUtfString("senderDisplayName");
            string roomName = obj.GetUtfString("roomName");
            ISFSObject bundle = obj.GetSFSObject("bundle");

            int rankingTitle = obj.GetInt("curTitleId");
            // A negative title id from the server is treated as NONE, so no title is added; any
            // other value is cast directly to RankingTitleType.
            RankingTitleType curTitle = (RankingTitleType)(rankingTitle >= 0 ? rankingTitle : (int)RankingTitleType.NONE);

            PublicMessageObject publicMessage = new PublicMessageObject();
            publicMessage.message = message;
            publicMessage.senderUserId = senderUserId;
            publicMessage.senderDisplayName = GetDisplayNameWithTitle(senderDisplayName, curTitle);
            publicMessage.roomName = roomName;

            ChatGroupType type = ChatUtils.GetType(roomName);
            Service.Get<ChatTelvoDexager>().AddPublicMessageData(type, publicMessage);

            GameObject chatPopupGO = Service.Get<GameStaticData>().GetCachePopup(typeof(ChatPopup));
            // The popup comes from the static popup cache, so a popup that was never created is
            // treated the same as a closed one.
            if(chatPopupGO == null || !NGUITools.GetActive(chatPopupGO))
            {
                Service.Get<NotificationSystemManager>().NotifyChat(publicMessage);
            }
            else
            {
                chatPopupGO.GetComponent<ChatPopup>().UpdateMessage(publicMessage);
            }
        }

        /// <summary>
        /// Returns the plain name when there is no title or the constant config turns the ranking
        /// system off. Otherwise it looks up the title by its enum value and combines the title's
        /// localized name with the display name through the RANKING_CHAT_TITLE format.
        /// </summary>
        private string GetDisplayNameWithTitle(string displayName, RankingTitleType rankingTitle)
        {
            if (rankingTitle == RankingTitleType.NONE || !Service.Get<ConfigManager>().GetConstantConfig().enableRankingSystem)
            {
                return displayName;
            }

            RankingTitleInfo rankingTitleInfo = Service.Get<ConfigManager>().GetRankingConfig().GetTitleInfoByIndex((int)rankingTitle);
            return string.Format(LocalizationText.RANKING_CHAT_TITLE, Localization.Get(rankingTitleInfo.name), displayName);
        }
    }
}

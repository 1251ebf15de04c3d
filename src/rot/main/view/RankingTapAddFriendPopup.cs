/*
 * Shows another player's profile from a ranking entry, with add-friend and visit actions.
 * Show(data) stores the entry, and both actions read it later. SendAddFriend hides the popup and
 * dispatches a friend request for the stored user id. Visit asks for confirmation through a popup
 * signal, and its callback sends the player to the main place.
 */
using UnityEngine;
using rot.main.telvodexager;
using drataTo.Utils.Core;

namespace rot.main.view
{
    public class RankingTapAddFriendPopup : BasePopup
    {
        public UITexture sp_avatar;
        public UILabel lb_level;
        public UILabel lb_name;

        public RankingTitleView titleView;
        public UITable table;

        public GameObject btn_addfriend;
        public GameObject btn_visit;
        public GameObject btn_close;

        /// <summary>
        /// Set only by Show(RankingBoardItemData). The parameterless Show leaves it as it was.
        /// </summary>
        RankingBoardItemData rankingBoardItemData;

        protected override void Awake()
        {
            base.Awake();

            UIEventListener.Get(btn_close.gameObject).onClick += Close;
            UIEventListener.Get(btn_addfriend.gameObject).onClick += SendAddFriend;
            UIEventListener.Get(btn_visit.gameObject).onClick += Visit;
        }

        protected override MethodClickAndroidBack MethodClickAndroidBack()
        {
            return global::MethodClickAndroidBack.Close;
        }

        public void Show()
        {
            // Activates the popup without changing the displayed entry or the stored data.
            NGUITools.SetActive(gameObject, true);
        }

        public void Show(RankingBoardItemData rankingBoardItemData)
        {
            NGUITools.SetActive(gameObject, true);

            this.rankingBoardItemData = rankingBoardItemData;
            lb_level.text = rankingBoardItemData.userLevel.ToString();
            lb_name.text = rankingBoardItemData.displayName.ToString();
            Utils.GetAvatar(rankingBoardItemData.avatar, sp_avatar);
            // The title view hides itself when the entry has no title or its rank is above 3.
            titleView.Show(rankingBoardItemData.GetCurrentTitleData());

            // Relayout runs after the title view may have changed its own visibility.
            table.Reposition();
        }

        public void SendAddFriend(GameObject o)
        {
            // The popup hides before the request is dispatched. The stored entry still supplies
            // the user id afterward.
            Hide();
            Service.Get<SignalManager>().sendFriendRequestSignal.Dispatch(rankingBoardItemData.userId);
        }

        public void Visit(GameObject o)
        {
            // Replacement values for the confirmation text, in order: display name, then user id.
            string[] replaceParams = new string[] { rankingBoardItemData.displayName, rankingBoardItemData.userId };
            EventDelegate.Callback onClickDoIt = () =>
            {
                // Runs only if the confirmation popup invokes the delegate, and goes to the MAIN
                // place with a null argument.
                Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.MAIN, null);
            };
            EventDelegate onVisitUserOutOfSever = new EventDelegate(onClickDoIt);

            // The popup stays open here. Only SendAddFriend and Close hide it.
            Service.Get<SignalManager>().showVisitUserConfirmPopupSignal.Dispatch(Purpose.SCENARIO_1, replaceParams, onVisitUserOutOfSever);
        }

        public void Close(GameObject o)
        {
            Hide();
        }
    }
}

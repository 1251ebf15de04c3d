/*
 * Popup for a tapped leaderboard user. Show with a user fills in the level, name and avatar and
 * keeps the user record. Add friend hides the popup and then sends a friend request with the
 * user's id. Visit opens a visit confirmation with the user's name and id, whose callback
 * navigates to the arena place. The close button and Android back both hide it.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.telvoDexager;

namespace rot.main.view {
    public class TapAddFriendPopup : BasePopup
    {
        public UILabel lb_level;
        public UILabel lb_name;
        public UITexture sp_avatar;

        public GameObject btn_addfriend;
        public GameObject btn_visit;
        public GameObject btn_close;

        /// <summary>
        /// Set only by Show with a user. The add-friend and visit handlers read it.
        /// </summary>
        CurrentLeaderBoardUserData currentLeaderBoardUserData;

        #region implemented abstract members of BasePopup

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

        #endregion

        /// <summary>
        /// Leaves the stored user unchanged, so the buttons act on whichever user was shown last.
        /// </summary>
        public void Show() 
        {
            NGUITools.SetActive(gameObject, true);  
        }    

        public void Show(CurrentLeaderBoardUserData currentLeaderBoardUserData) 
        {
            NGUITools.SetActive(gameObject, true);    
            this.currentLeaderBoardUserData = currentLeaderBoardUserData;

            lb_level.text = currentLeaderBoardUserData.level.ToString();
            lb_name.text = currentLeaderBoardUserData.displayName.ToString();
            // Utils.GetAvatar loads the avatar named by the user record into the texture.
            Utils.GetAvatar(currentLeaderBoardUserData.avatar, sp_avatar);

        }   

        public void SendAddFriend (GameObject o)
        {
            // Hides first, then dispatches the request carrying the stored user's id.
            Hide();
            Service.Get<SignalManager>().sendFriendRequestSignal.Dispatch(currentLeaderBoardUserData.userId);
        }

        public void Visit(GameObject o)
        {
            // Name first, then id. This array is passed as the visit confirm signal's parameters.
            string[] param = new []{ currentLeaderBoardUserData.displayName, currentLeaderBoardUserData.userId};

            // Runs only if the confirmation's handler invokes it, and then opens the arena place.
            EventDelegate visitCreateTeam = new EventDelegate(() => {
                Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.ARENA);
            });

            // Purpose.SCENARIO_1 is passed together with the parameters and the callback.
            Service.Get<SignalManager>().showVisitUserConfirmPopupSignal.Dispatch(Purpose.SCENARIO_1, param, visitCreateTeam);
        }

        public void Close(GameObject o)
        {
            Hide();
        }
            
    }
}

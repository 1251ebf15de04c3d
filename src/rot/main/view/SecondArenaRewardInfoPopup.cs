/*
 * Reward-info popup. Show activates it, and both the close button and the Android back button
 * close it.
 */
using rot.telvoDexager;
using UnityEngine;

namespace rot.main.view
{
    public class SecondArenaRewardInfoPopup : BasePopup
    {
        public GameObject btn_close;

        #region implemented abstract members of BasePopup

        protected override void Awake()
        {
            base.Awake();
            // Close only forwards to BasePopup's Hide.
            UIEventListener.Get(btn_close).onClick += Close;
        }

        protected override MethodClickAndroidBack MethodClickAndroidBack()
        {
            // Android back is reported as Close, the same action as the close button.
            return global::MethodClickAndroidBack.Close;
        }

        #endregion

        public void Show() 
        {
            NGUITools.SetActive(gameObject, true);  
        }

        void Close(GameObject o)
        {
            Hide();
        }
    }
}

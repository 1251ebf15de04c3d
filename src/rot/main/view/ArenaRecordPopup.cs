/*
 * Popup listing the player's second arena battle logs in a SimpleWrapContent. Its close button and
 * the Android back key both hide it.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using System.Diagnostics.CodeAnalysis;

namespace rot.main.view
{
    public class ArenaRecordPopup : BasePopup
    {

        public GameObject btn_close;
        private SimpleWrapContent simpleWrapContent;

        protected override void Awake()
        {
            base.Awake();
            simpleWrapContent = GetComponentInChildren<SimpleWrapContent>();
            UIEventListener.Get(btn_close).onClick += Close;
        }

        protected override MethodClickAndroidBack MethodClickAndroidBack()
        {
            return global::MethodClickAndroidBack.Close;
        }

        public void Show()
        {
            NGUITools.SetActive(gameObject, true);
            // The list is rebuilt from ArenaCacheData on each Show, so it reflects the cache at
            // that moment; the second argument is null.
            simpleWrapContent.Setup(Service.Get<ArenaCacheData>().GetSecondArenaBattleLogDatas(),null);
        }

        private void Close(GameObject o)
        {
            Hide();
        }
    }
}

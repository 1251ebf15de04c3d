/*
 * Connects the ranking popup view to three injected signals through StrangeIoC. OnRegister
 * subscribes the view's tab-change, refresh and response handlers. OnRemove unsubscribes the same
 * three handlers, and OnDestroy calls OnRemove so the handlers are detached when the GameObject is
 * destroyed.
 */
using rot.main.telvodexager;
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class RankingPopupMediator : Mediator
    {

        [Inject]
        public RankingPopup view { get; set; }
        [Inject]
        public ChangeRankingTabSignal changeRankingTabSignal { get; set; }
        [Inject]
        public RefreshRankingSignal refreshRankingSignal { get; set; }
        [Inject]
        public OnReceiveResponseSignal onReceiveResponseSignal { get; set; }


        public override void OnRegister()
        {
            // The view must already be injected here, because its methods are passed as the
            // listeners.
            changeRankingTabSignal.AddListener(view.OnChangeTab);
            refreshRankingSignal.AddListener(view.Refresh);
            onReceiveResponseSignal.AddListener(view.OnReceiveResponse);
        }

        public override void OnRemove()
        {
            // Removes exactly the handlers added in OnRegister, keeping the subscriptions
            // symmetric.
            changeRankingTabSignal.RemoveListener(view.OnChangeTab);
            refreshRankingSignal.RemoveListener(view.Refresh);
            onReceiveResponseSignal.RemoveListener(view.OnReceiveResponse);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}

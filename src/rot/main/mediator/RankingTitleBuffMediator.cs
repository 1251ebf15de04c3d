using rot.main.telvodexager;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    /// <summary>
    /// Forwards the injected refresh signal to RankingTitleBuffView.Refresh while the mediator is
    /// registered, and detaches it on removal or on destroy.
    /// </summary>
    public class RankingTitleBuffMediator : Mediator
    {
        [Inject]
        public RankingTitleBuffView view { get; set; }
        [Inject]
        public RefreshRankingSignal refreshRankingSignal { get; set; }
        
        public override void OnRegister()
        {
            refreshRankingSignal.AddListener(view.Refresh);
        }

        public override void OnRemove()
        {
            refreshRankingSignal.RemoveListener(view.Refresh);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}

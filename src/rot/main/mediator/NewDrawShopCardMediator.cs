/*
 * Links a draw-shop card view to the chest shop refresh signal. The listener is added on register
 * and removed on remove, so a removed view stops refreshing.
 */
using rot.main.telvodexager;
using rot.main.shopsignals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class NewDrawShopCardMediator : Mediator
    {
        [Inject]
        public NewDrawShopCardView view { get; set; }

        [Inject]
        public OnRefreshChestShopSignal refreshSignal { get; set; }

        public override void OnRegister()
        {
            refreshSignal.AddListener(Refresh);
        }

        public override void OnRemove()
        {
            refreshSignal.RemoveListener(Refresh);
        }

        private void Refresh()
        {
            view.Refresh();
        }
    }
}

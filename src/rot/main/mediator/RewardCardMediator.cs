// Sets the reward card up and turns a tap on it into its click signal.
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class RewardCardMediator : Mediator
    {
        [Inject]
        public RewardCardView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
            UIEventListener.Get(view.gameObject).onClick += Click;
        }

        private void Click(UnityEngine.GameObject o)
        {
            view.ClickOnCard();
        }
    }
}

/*
 * Updates the roof texture of the tower view whenever the tower-change signal fires, and detaches
 * on destroy.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;

namespace rot.main.view
{
    public class ToDRoofMediator : Mediator
    {
        [Inject]
        public ToDRoofView view { get; set; }

        [Inject]
        public ChangeToDTowerSignal changeToDTowerSignal { get; set; }

        public override void OnRegister()
        {
            changeToDTowerSignal.AddListener(view.SetRoofTexture);
        }

        public override void OnRemove()
        {
            changeToDTowerSignal.RemoveListener(view.SetRoofTexture);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}

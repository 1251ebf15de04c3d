/*
 * Drives a tower tab's toggle from the tower-change signal and unhooks it when the object is
 * destroyed.
 */
using strange.extensions.mediation.impl;
using rot.main.telvodexager;
using rot.main.signals;

public class ToDTabMediator : Mediator {
    [Inject]
    public ToDTabView view { get; set; }

    [Inject]
    public ChangeToDTowerSignal changeToDTowerSignal { get; set; }

    public override void OnRegister()
    {
        changeToDTowerSignal.AddListener(view.SetCurrentTower);
    }

    public override void OnRemove()
    {
        changeToDTowerSignal.RemoveListener(view.SetCurrentTower);
    }

    void OnDestroy()
    {
        OnRemove();
    }
}

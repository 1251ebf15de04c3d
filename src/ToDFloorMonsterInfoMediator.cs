/*
 * Routes the floor, tower and quick-move signals to the floor monster info panel, so it can
 * rebuild its monster icons.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;

public class ToDFloorMonsterInfoMediator : Mediator
{

    [Inject]
    public ToDFloorMonsterInfoView view { get; set; }

    [Inject]
    public ChangeToDFloorSignal changeToDFloorSignal { get; set; }

    [Inject]
    public ChangeToDTowerSignal changeToDTowerSignal { get; set; }

    [Inject]
    public QuickMoveToFloorSignal quickMoveToFloorSignal { get; set; }


    public override void OnRegister()
    {
        changeToDFloorSignal.AddListener(view.ChangeFloor);
        changeToDTowerSignal.AddListener(view.ChangeTower);
        quickMoveToFloorSignal.AddListener(view.QuickMoveToFloor);
    }

    public override void OnRemove()
    {
        changeToDFloorSignal.RemoveListener(view.ChangeFloor);
        changeToDTowerSignal.RemoveListener(view.ChangeTower);
        quickMoveToFloorSignal.RemoveListener(view.QuickMoveToFloor);
    }

    /// <summary>
    /// Detaches the handlers when the object is destroyed, so signals cannot call into a removed
    /// view.
    /// </summary>
    void OnDestroy()
    {
        OnRemove();
    }
}

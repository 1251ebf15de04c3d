/*
 * Connects a single floor entry in the tower list to the floor, tower and quick-move signals, so
 * its lock and selection state follow those changes.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;

public class ToDFloorMediator : Mediator
{
    [Inject]
    public ToDFloorView view { get; set; }

    [Inject]
    public ChangeToDFloorSignal changeToDFloorSignal { get; set; }

    [Inject]
    public ChangeToDTowerSignal changeToDTowerSignal { get; set; }

    [Inject]
    public QuickMoveToFloorSignal quickMoveToFloorSignal { get; set; }


    public override void OnRegister()
    {
        changeToDFloorSignal.AddListener(view.OnChangeFloor);
        changeToDTowerSignal.AddListener(view.OnChangeTower);
        quickMoveToFloorSignal.AddListener(view.QuickMoveToFloor);
    }

    public override void OnRemove()
    {
        changeToDFloorSignal.RemoveListener(view.OnChangeFloor);
        changeToDTowerSignal.RemoveListener(view.OnChangeTower);
        quickMoveToFloorSignal.RemoveListener(view.QuickMoveToFloor);
    }

    /// <summary>
    /// Removes the listeners when the object is destroyed, so later dispatches do not reach this
    /// view.
    /// </summary>
    void OnDestroy()
    {
        OnRemove();
    }
}

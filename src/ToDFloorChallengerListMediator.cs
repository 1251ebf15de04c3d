/*
 * Connects the tower-floor challenger list view to the floor, tower and quick-move signals, so
 * every change of tower or floor reaches the view's handlers.
 */
using strange.extensions.mediation.impl;
using rot.main.telvodexager;
using rot.main.signals;

public class ToDFloorChallengerListMediator : Mediator
{
    [Inject]
    public ToDFloorChallengerListView view { get; set; }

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
    /// Unhooks the same three handlers when the object is destroyed, so the signals stop calling
    /// into this view once it is gone.
    /// </summary>
    void OnDestroy()
    {
        OnRemove();
    }
}

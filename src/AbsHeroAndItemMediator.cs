/*
 * Base mediator for the hero-and-item popup, which a subclass supplies through GetView. OnRegister
 * wires three injected signals to it: hide calls Hide, a tab click calls CheckInventoryTabClick,
 * and a tab change goes through ShowInventory to ShowInfoView. OnRemove detaches the same three
 * handlers, and OnDestroy calls OnRemove.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.telvodexager;

public abstract class AbsHeroAndItemMediator : Mediator
{
  [Inject]
  public HideHeroAndItemPopupSignal hideHeroAndItemPopupSignal { get; set; }
  [Inject]
  public OnClickInventoryTabSignal onClickInventoryTabSignal { get; set; }
  [Inject]
  public ChangeInventoryTabSignal changeInventoryTabSignal { get; set; }
  public StartMultiSellSignal startMultiSellSignal { get; set; }
  [Inject]
  public ReSortInventorySignal reSortInventorySignal { get; set; }

  protected abstract HeroAndItemPopup GetView();

  public override void OnRegister()
  {
    hideHeroAndItemPopupSignal.AddListener(GetView().Hide);
    changeInventoryTabSignal.AddListener(ShowInventory);
    onClickInventoryTabSignal.AddListener(GetView().CheckInventoryTabClick);
  }

  public override void OnRemove()
  {
    hideHeroAndItemPopupSignal.RemoveListener(GetView().Hide);
    changeInventoryTabSignal.RemoveListener(ShowInventory);
    onClickInventoryTabSignal.RemoveListener(GetView().CheckInventoryTabClick);
  }

  /// <summary>
  /// The tab argument is ignored, so every tab change shows the info view whichever tab was chosen.
  /// </summary>
  private void ShowInventory(InventoryTabType tab)
  {
    GetView().ShowInfoView();
  }

  private void UpdateInventory()
  {
    reSortInventorySignal.Dispatch();
  }

  void OnDestroy()
  {
    OnRemove();
  }
}

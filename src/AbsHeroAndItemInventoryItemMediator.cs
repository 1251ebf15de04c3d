/*
 * Base mediator for inventory item views: a subclass supplies the view through GetView, and while
 * registered the view's RefreshView runs each time the cancel-multi-sell signal fires.
 */
using UnityEngine;
using rot.main.signals;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;
using rot.main.views.collect;

public abstract class AbsHeroAndItemInventoryItemMediator : Mediator
{
  [Inject]
  public StartMultiSellSignal startMultiSellSignal { get; set; }
  [Inject]
  public CancelMultiSellSignal cancelMultiSellSignal { get; set; }

  protected abstract NormalInventoryItemView GetView();

  public override void OnRegister()
  {
    cancelMultiSellSignal.AddListener(GetView().RefreshView);
  }

  /// <summary>
  /// Removal passes the same RefreshView method group, so the listener added in OnRegister is the
  /// one detached.
  /// </summary>
  public override void OnRemove()
  {
    cancelMultiSellSignal.RemoveListener(GetView().RefreshView);
  }

  private void StartSell(CollectType collectType)
  {
    GetView().RefreshView();
  }
}

/*
 * Base mediator that, while registered, lets the save-inventory-scroll-point signal call the
 * subclass view's SaveScrollPoint; OnDestroy calls OnRemove so the listener is detached when the
 * GameObject is destroyed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.telvodexager;

public abstract class AbsHeroAndItemInventoryMediator : Mediator
{
  [Inject]
  public SaveInventoryScrollPointSignal saveInventoryScrollPointSignal { get; set; }

  protected abstract NormalInventoryView GetView();

  public override void OnRegister()
  {
    saveInventoryScrollPointSignal.AddListener(GetView().SaveScrollPoint);
  }

  public override void OnRemove()
  {
    saveInventoryScrollPointSignal.RemoveListener(GetView().SaveScrollPoint);
  }

  void OnDestroy()
  {
    OnRemove();
  }
}

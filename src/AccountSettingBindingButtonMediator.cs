/*
 * Mediator that, while registered, calls the injected button's CheckData each time the
 * binding-success signal fires, detaching it on removal and again when the GameObject is
 * destroyed.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;

public class AccountSettingBindingButtonMediator : Mediator
{
  [Inject]
  public AccountSettingBindingButton view { get; set; }
  [Inject]
  public OnBindingSuccessSignal onBindingSuccessSignal { get; set; }

  public override void OnRegister()
  {
    onBindingSuccessSignal.AddListener(view.CheckData);
  }

  public override void OnRemove()
  {
    onBindingSuccessSignal.RemoveListener(view.CheckData);
  }

  void OnDestroy()
  {
    OnRemove();
  }
}

/*
 * Mediator that forwards each change-arena-team-select signal to the button's OnChange while
 * registered, so the button restyles after a selection; OnDestroy detaches it.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;

public class ArenaChangeTeamBtnMediator : Mediator
{
  [Inject]
  public ArenaChangeTeamBtn view { get; set; }
  [Inject]
  public ChangeArenaTeamSelectSignal changeArenaTeamSelectSignal { get; set; }

  public override void OnRegister()
  {
    changeArenaTeamSelectSignal.AddListener(view.OnChange);
  }

  public override void OnRemove()
  {
    changeArenaTeamSelectSignal.RemoveListener(view.OnChange);
  }

  void OnDestroy()
  {
    OnRemove();
  }
}

/*
 * Strange mediator holding the injected briefing popup; both lifecycle hooks are empty, and
 * OnDestroy only forwards to OnRemove.
 */
using strange.extensions.mediation.impl;
using rot.main.telvodexager;

public class DungeonBriefingPopupMediator : Mediator
{
    [Inject]
    public DungeonBriefingPopup view { get; set; }

    public override void OnRegister()
    {

    }
    
    public override void OnRemove()
    {

    }

    void OnDestroy()
    {
        OnRemove();
    }
}

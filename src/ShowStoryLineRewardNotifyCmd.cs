/*
 * Hands the notify queue on to the story line reward popup by dispatching
 * showStoryLineRewardPopupSignal with the injected onContinueQueue delegate as payload.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.story;
using UnityEngine;

public class ShowStoryLineRewardNotifyCmd : strange.extensions.command.impl.Command
{
    [Inject] public ShowPopupNotifyParameter parameter { get; set; }

    public ShowStoryLineRewardNotifyCmd()
    {
    }

    public override void Execute()
    {
        Service.Get<SignalManager>().showStoryLineRewardPopupSignal.Dispatch(parameter.onContinueQueue);
    }
}

// An enhance reply has updated the enhance view: the enhance progress is done.
using rot.main.signals;
using strange.extensions.command.impl;

public class FinishEnhanceCmd : Command
{
    [Inject]
    public OnEnhanceProgressDoneSignal onEnhanceProgressDoneSignal { get; set; }

    public override void Execute()
    {
        onEnhanceProgressDoneSignal.Dispatch();
    }
}

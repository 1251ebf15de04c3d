/*
 * Forwards the injected key and flag to GameStaticData.SetRetainCmd, in the same key-and-bool
 * shape the scene setup commands dispatch on retainSequenceByLoadModelSignal.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class RetainSequenceByLoadModelCmd : Command
{
    public RetainSequenceByLoadModelCmd()
    {
    }

    [Inject]
    public string key { get; set; }

    [Inject]
    public bool isRetain { get; set; }

    public override void Execute()
    {
        Service.Get<GameStaticData>().SetRetainCmd(key, isRetain);
    }
}

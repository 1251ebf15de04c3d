/*
 * Clears the current mate selection held by SwitchMateTelvoDexager.
 */
using strange.extensions.command.impl;
using rot.main.signals;
using drataTo.Utils.Core;

public  class ResetSelectMateCmd : Command
{
    public ResetSelectMateCmd()
    {
    }

    public override void Execute()
    {
        Service.Get<SwitchMateTelvoDexager>().ResetCurrentSelectMate();
    }
}

/*
 * Command that receives an injected second count; its Execute does nothing.
 */
using strange.extensions.command.impl;

public class NotifyServerMaintenaceCmd: Command
{
    [Inject]
    public int second { get; set; }
    public override void Execute()
    {

    }
}

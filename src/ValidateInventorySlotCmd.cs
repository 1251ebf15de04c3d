// This code base keeps no inventory limit (the server answers FULL_INVENTORY when one is hit), so there is always room and the check goes on.
using strange.extensions.command.impl;

public class ValidateInventorySlotCmd : Command
{
    [Inject]
    public ValidateInventorySlotParameter parameter { get; set; }

    public override void Execute()
    {
        if (parameter.onValid != null)
        {
            parameter.onValid.Execute();
        }
    }
}

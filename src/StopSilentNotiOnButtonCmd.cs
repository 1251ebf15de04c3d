/*
 * Execute writes a single debug log line through DLog.
 */
using UnityEngine;

public class StopSilentNotiOnButtonCmd : strange.extensions.command.impl.Command
{
    [Inject] public int id { get; set; }

    public override void Execute()
    {
        DLog.Log("stop Playing silent noti on button");
    }
}

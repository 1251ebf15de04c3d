/*
 * Logs the status code of a worship reply in red; nothing else is changed.
 */
using rot.config;
using strange.extensions.command.impl;
using UnityEngine;
using rot.net.model.recv;

public class OnWorshipStatusCommand : Command
{
    [Inject]
    public RecNotifyApiStatus status { get; set; }

    public override void Execute()
    {
        DLog.Log(status.statusCode.ToString(), Color.red);
    }
}

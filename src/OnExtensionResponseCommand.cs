/*
 * Logs the command name of each server extension response and does nothing else with it.
 */
using System;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

public class OnExtensionResponseCommand : Command {
    [Inject]
    public String cmd { get; set; }

    [Inject]
    public int sourceRoom { get; set; }

    [Inject]
    public ISFSObject param { get; set; }

    [Inject]
    public long packetId { get; set; }

    public override void Execute() {

        DLog.Log("OnExtensionResponseCommand, cmd " + cmd);
    }
}

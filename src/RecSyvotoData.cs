using UnityEngine;

using Sfs2X;

using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using rot.net;

/// <summary>
/// Handles the Syvoto extension response by unpacking the package into RecSyvotoData and
/// logging its message.
/// </summary>
public class receiveSyvotoCmd : ExtensionResponseBaseCommand
{
	public override void Execute ()
	{
		RecSyvotoData data = packageProcessing.processReceivedPackage<RecSyvotoData> (param);
        DLog.Log (data.SyvotoMessage);
	}
}

/// <summary>
/// Payload of the Syvoto response, filled from the received package by packageProcessing.
/// </summary>
public class RecSyvotoData : BaseRecModel
{
	public string SyvotoMessage;

}

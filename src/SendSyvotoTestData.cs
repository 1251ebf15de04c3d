using Sfs2X.Entities.Data;

/// <summary>
/// Request model that carries a single string under the key "syvotoSendMessage".
/// </summary>
public class SendSyvotoTestData : BaseReqModel
{
	public string sendMessage = "NONe";
	public SendSyvotoTestData(CmdId cmdId, string sendMessage) : base(cmdId)
	{
		this.sendMessage = sendMessage;
	}

	/// <summary>
	/// The message is written into param before base.GetParams() returns it, so the key is part of
	/// the sent object.
	/// </summary>
	public override ISFSObject GetParams(){
		param.PutUtfString("syvotoSendMessage", sendMessage);
		return base.GetParams();
	}
}

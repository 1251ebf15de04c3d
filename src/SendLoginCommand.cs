// Logs in on the connected server: a guest as a guest, a social account with its token; a saved choice of which user data to load is sent along.
using drataTo.Utils.Core;
using rot.main.login;
using rot.net;
using strange.extensions.command.impl;

public class SendLoginCommand : Command
{
	[Inject]
	public ILoginParameter parameter { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		LoginTelvoDexager login = Service.Get<LoginTelvoDexager>();
		SaveSelectUserDataSource source = login.selectUserDataSource;
		GuestLoginParameter guest = parameter as GuestLoginParameter;
		string buildVersion = ScriptableObjectData.buildConfigTool.bundleVersion;
		if (guest != null)
		{
			if (source == null)
			{
				connector.GuestLogin(guest.userName, guest.password);
			}
			else
			{
				connector.Login(guest.userName, guest.password, buildVersion, string.Empty, source.social.ToString(), source.mode.ToString(), source.src.ToString(), source.select, false);
			}
			return;
		}
		string userName, password, token;
		SocialNetwork social;
		if (parameter is FacebookLoginParameter)
		{
			FacebookLoginParameter p = (FacebookLoginParameter)parameter;
			userName = p.userName; password = p.password; token = p.token; social = SocialNetwork.Facebook;
		}
		else if (parameter is GoogleLoginParameter)
		{
			GoogleLoginParameter p = (GoogleLoginParameter)parameter;
			userName = p.userName; password = p.password; token = p.token; social = SocialNetwork.Google;
		}
		else
		{
			TelroLioLoginParameter p = (TelroLioLoginParameter)parameter;
			userName = p.userName; password = p.password; token = p.token; social = SocialNetwork.Email;
		}
		if (source == null)
		{
			connector.Login(userName, password, buildVersion, token, social.ToString(), LoginMode.SocialNetwork.ToString(), UserDataSource.Undefined.ToString(), false, false);
		}
		else
		{
			connector.Login(userName, password, buildVersion, token, source.social.ToString(), source.mode.ToString(), source.src.ToString(), source.select, false);
		}
	}
}

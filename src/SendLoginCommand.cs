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
		// The token stays empty for a guest, and every branch below sets the name and password.
		string userName, password, token = string.Empty;
		// Email stays the social value unless the parameter is a Facebook or Google login.
		SocialNetwork social = SocialNetwork.Email;
		if (parameter is GuestLoginParameter)
		{
			GuestLoginParameter p = (GuestLoginParameter)parameter;
			userName = p.userName; password = p.password;
		}
		else if (parameter is FacebookLoginParameter)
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
			// Any other parameter is cast to this type, so a login parameter of a fifth kind
			// throws InvalidCastException.
			TelroLioLoginParameter p = (TelroLioLoginParameter)parameter;
			userName = p.userName; password = p.password; token = p.token;
		}
		string buildVersion = ScriptableObjectData.buildConfigTool.bundleVersion;
		SaveSelectUserDataSource source = Service.Get<LoginTelvoDexager>().selectUserDataSource;
		// A saved user-data source wins over the parameter's kind, even for a guest: its social,
		// mode, source and choice are sent instead, with the parameter's token.
		if (source != null)
		{
			connector.Login(userName, password, buildVersion, token, source.social.ToString(), source.mode.ToString(), source.src.ToString(), source.select, false);
		}
		else if (parameter is GuestLoginParameter)
		{
			// Without a saved source, a guest sends only name and password, with no build version.
			connector.GuestLogin(userName, password);
		}
		else
		{
			// For example, a Google parameter sends "Google", the SocialNetwork mode and the
			// Undefined source.
			connector.Login(userName, password, buildVersion, token, social.ToString(), LoginMode.SocialNetwork.ToString(), UserDataSource.Undefined.ToString(), false, false);
		}
	}
}

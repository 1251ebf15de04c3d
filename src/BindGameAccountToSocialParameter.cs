// Parameter of BindGameAccountToSocialSignal: the social login to bind, whether to authenticate first, and the outcome callbacks.
using System;
using rot.main.login;

public class BindGameAccountToSocialParameter
{
	public LoginType type;
	public bool authentiace;
	public Action callback;
	public Action<string> errorHandle;

	public BindGameAccountToSocialParameter(LoginType type, bool authentiace, Action callback, Action<string> errorHandle)
	{
		this.type = type;
		this.authentiace = authentiace;
		this.callback = callback;
		this.errorHandle = errorHandle;
	}
}

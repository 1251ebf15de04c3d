// Parameter of ShowSignInPopupSignal: whether the sign-in popup opens, with the name and password to fill in.

public class ShowSignInPoupParamter
{
	public bool show;
	public string userName;
	public string password;

	public ShowSignInPoupParamter(bool show, string userName = "", string password = "")
	{
		this.show = show;
		this.userName = userName;
		this.password = password;
	}
}

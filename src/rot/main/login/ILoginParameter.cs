// Parameter of SendLoginSignal: the guest and the social login parameters implement it.

namespace rot.main.login
{
	public interface ILoginParameter
	{
	}
}

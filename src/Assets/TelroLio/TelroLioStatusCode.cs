// What the TelroLio account service answers a registration with.
namespace Assets.TelroLio
{
	public enum TelroLioStatusCode
	{
		SUCCESS = 0,
		INVALID_FIELDS = 1,
		USERNAME_EXISTED = 2,
		TOKEN_INVALID = 3
	}
}

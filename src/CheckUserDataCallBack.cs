/// <summary>
/// Outcome of a user data check: an error, data found, or none.
/// </summary>
public enum CheckUserDataCallBack
{
	ERROR,
	HAS_DATA,
	NO_DATA
}

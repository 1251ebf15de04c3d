// The account service's answer to a registration: 0 when the account was made, else the status
// and, for invalid fields, the messages naming them.
namespace Assets.TelroLio
{
	public class TelroLioRegisterResponse
	{
		public int success;
		public string[] messages;
	}
}

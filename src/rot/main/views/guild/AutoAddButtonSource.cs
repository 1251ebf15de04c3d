/*
 * Where an auto-add button was placed, a popup, a button or the guild home town.
 */
namespace rot.main.views.guild 
{
	public enum AutoAddButtonSource
	{
		DEFAULT_POPUP,
		GUILD_HOME_TOWN,
		GUILD_MANAGEMENT_POPUP,
		GUILD_CHECK_REQUEST_POPUP,
		BTN_CLOSE_POPUP,
		ERROR_POPUP,
		DONATION_POPUP_BTN_PLUS,
		BTN_EDIT_NOTICE,
		BTN_SKIP_FOR_TODAY
	}
}

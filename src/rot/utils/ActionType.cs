// A battle input: what a button, the joystick or the auto toggles hand on through ICallback.
namespace rot.utils
{
	public enum ActionType
	{
		NONE,
		INPUT_ATTACK,
		INPUT_SKILL,
		INPUT_MEMBER_1,
		INPUT_MEMBER_2,
		INPUT_MEMBER_3,
		INPUT_MEMBER_4,
		INPUT_MEMBER_HIRED,
		CLICK_AUTO,
		AUTO_SKILL,
		JOYSTICK_MOVE_START,
		JOYSTICK_MOVE,
		JOYSTICK_MOVE_END
	}
}

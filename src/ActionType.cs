// A battle input: the buttons and the joystick pass one to the input system through ICallback;
// INPUT_MEMBER_n is the skill of the hero in team slot n.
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

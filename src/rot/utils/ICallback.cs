// What battle input goes through: a button or the joystick hands its action on to the system that acts on it.
namespace rot.utils
{
	public interface ICallback
	{
		void Callback(ActionType action, params object[] cookie);
	}
}

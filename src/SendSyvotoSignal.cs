/// <summary>
/// Payload-free strange signal; dispatching it passes no arguments to listeners.
/// </summary>
public class SendSyvotoSignal : strange.extensions.signal.impl.Signal
{
	public SendSyvotoSignal() : base()
	{

	}
}

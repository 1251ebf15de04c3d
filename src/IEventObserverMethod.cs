/// <summary>
/// Contract for an event handler that runs with a single object argument.
/// </summary>
public interface IEventObserverMethod
{
    void Execute(object o);
}

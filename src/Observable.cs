/// <summary>
/// Generic observer pattern in which each subscription carries an int type, and observers receive
/// the subject along with that type.
/// </summary>
public interface Observable<T>
{
    void AddObserver(Observer<T> observer, int type);

    void RemoveObserver(Observer<T> observer);

    void NotifyObservers(int type);
}


public interface Observer<T>
{
    void UpdateObserver(T subcriber, int type);
}

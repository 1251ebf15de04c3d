using strange.extensions.signal.impl;

/// <summary>
/// Despite the Request name this is a signal; a listener bound to it performs the actual send.
/// </summary>
public class SendStartTowerOfDevilRequest : Signal<StartTowerOfDevilParameter>
{

}

// The tower start's reply has come: the tower battle is entered.
public class StartTowerOfDevilRequestCallBack : Signal
{

}

/// <summary>
/// The int payload's meaning is set by the dispatcher; nothing here constrains its range.
/// </summary>
public class SendDevilAcquiredRequest : Signal<int>
{

}

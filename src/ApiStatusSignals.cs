using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net.model.recv;

/// <summary>
/// The three status signals share one payload type, so a listener bound to the wrong one still
/// compiles and receives a status it should not act on.
/// </summary>
public class OnWorshipStatusSignal : Signal<RecNotifyApiStatus>
{

}

public class OnMetricProgressStatusSignal : Signal<RecNotifyApiStatus>
{

}

public class OnAutoplayStatusSignal : Signal<RecNotifyApiStatus>
{

}

public class InitAnalyticsServiceSignal : Signal<rot.net.AnalyticsInitData>
{

}

public class SendTrackSignal : Signal<rot.net.analytics.TrackingData>
{

}

public class TestCmdSignal : Signal<ISFSObject>
{

}
public class OnBuyItemStatusSignal : Signal<rot.net.model.recv.RecNotifyApiStatus> { }

// Reports an achievement metric's growth to the server.
using rot.net;
using strange.extensions.command.impl;

public class MetricAchievementCmd : Command
{
    [Inject]
    public MetricAchievementSendingData data { get; set; }

    [Inject]
    public ROTConnector connector { get; set; }

    public override void Execute()
    {
        connector.SendAchievementUpdateMetricRequest(data.metricId, data.value);
    }
}

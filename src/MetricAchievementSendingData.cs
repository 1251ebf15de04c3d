// An achievement metric to report: which metric and by how much it grew.
public class MetricAchievementSendingData
{
    public int metricId;
    public int value;

    public MetricAchievementSendingData(int metricId, int value)
    {
        this.metricId = metricId;
        this.value = value;
    }
}

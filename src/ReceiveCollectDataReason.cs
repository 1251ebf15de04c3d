/// <summary>
/// Why collect data arrives: DEFAULT or STORY.
/// </summary>
public enum  ReceiveCollectDataReason
{
    DEFAULT,
    STORY
}

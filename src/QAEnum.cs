/// <summary>
/// QA topics: Account at 0 or Money at 1.
/// </summary>
public enum QAEnum
{
    Account,
    Money
}

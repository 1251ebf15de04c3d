/// <summary>
/// Contract that turns one string into its processed string form through processData.
/// </summary>
public interface IBaseChecksumProcessing
{
    string processData(string dataBeProcessed);
}

/// <summary>
/// Contract for a check that reports whether something was found and gives a description.
/// </summary>
public interface IDetector
{
    bool IsFound();
    string GetDescription();
}

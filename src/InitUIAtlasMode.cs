/// <summary>
/// Two ways to initialise UI atlases: OneTime or Seperate.
/// </summary>
public enum InitUIAtlasMode
{
    OneTime, Seperate
}

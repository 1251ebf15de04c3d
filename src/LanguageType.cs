/// <summary>
/// Supported languages, from Vietnam at 0 to Indonesia at 5.
/// </summary>
public enum LanguageType
{
    Vietnam,
    English,
    SimplifiedChinese,
    TraditionalChinese,
    Thailand,
    Indonesia
}

/*
 * Contract that gives a streaming path for each of two intro clips per language, plus the array of
 * allowed paths.
 */
namespace rot.gameContent.ingameIntro
{
    public interface IIngameIntroData
    {
        string Clip1StreamingPath(LanguageType language);
        string Clip2StreamingPath(LanguageType language);
        string[] OnlyPathAllowed();
    }
}

/// <summary>
/// Sound categories, from attack and skill sounds to voices, impacts, music, buttons and effects.
/// </summary>
public enum SoundGroup
{
    NORMAL_ATTACK,
    SKILL,
    CHARACTER_VOICES,
    IMPACT,
    BGM,
    BUTTON,
    FX
}

/// <summary>
/// Collects animation names as string constants, so every caller that plays an animation shares one
/// spelling; there are three skill casts, two normal attacks and one super attack among them.
/// </summary>
public static class AnimationConstants
{
    public const string ANIM_IDLE = "Idle";
    public const string ANIM_MOVING = "Moving";
    public const string ANIM_HIT = "BeingHit";
    public const string ANIM_SKILL = "CastSkill";
    public const string ANIM_DEAD = "Dead";
    public const string ANIM_ATK1 = "NormalAttack1";
    public const string ANIM_ATK2 = "NormalAttack2";
    public const string ANIM_SUPERATK = "SuperAttack";
    public const string ANIM_STUN = "Stun";
    public const string ANIM_VICTORY = "Victory";
    public const string ANIM_SKILL_2 = "CastSkill2";
    public const string ANIM_SKILL_3 = "CastSkill3";
}

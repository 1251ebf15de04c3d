/// <summary>
/// Skill input slots: the normal attack at 0, then active skills 1 to 9 at values 1 to 9.
/// </summary>
public enum SkillInputId
{
    NormalAttackInputID,
    ActiveSkill1InputID,
    ActiveSkill2InputID,
    ActiveSkill3InputID,
    ActiveSkill4InputID,
    ActiveSkill5InputID,
    ActiveSkill6InputID,
    ActiveSkill7InputID,
    ActiveSkill8InputID,
    ActiveSkill9InputID
}

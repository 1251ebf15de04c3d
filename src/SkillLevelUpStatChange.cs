// One stat a skill changes when it levels up.
public class SkillLevelUpStatChange
{
    public string stat { get; set; }
    public double value { get; set; }
    public StatTransferType transferType { get; set; }
}

using System.Reflection;

// The stats a hero or monster fights with; every stat is a public property so tools can list them.
public class EntityAbilities
{
    public double maxHp { get; set; }
    public double atkPW { get; set; }
    public double defPW { get; set; }
    public double atkSPD { get; set; }
    public double movSPD { get; set; }
    public double criC { get; set; }
    public double atkRange { get; set; }
    public double selfKnockbackLevel { get; set; }
    public double summonTime { get; set; }
    // The share of its health the hero starts a battle with: all of it, unless a crusade saved what it had left.
    public float saveHp { get; set; } = 1f;

    /// <summary>Adds every stat of the other set to this one and returns this; the saved health share is not a stat.</summary>
    public EntityAbilities Add(EntityAbilities other)
    {
        if (other == null)
        {
            return this;
        }
        foreach (PropertyInfo p in typeof(EntityAbilities).GetProperties())
        {
            if (p.PropertyType == typeof(double))
            {
                p.SetValue(this, (double)p.GetValue(this) + (double)p.GetValue(other));
            }
        }
        return this;
    }

    /// <summary>Multiplies the fighting stats (hp, attack, defense) by the factor.</summary>
    public EntityAbilities Scale(double factor)
    {
        maxHp *= factor;
        atkPW *= factor;
        defPW *= factor;
        return this;
    }

    public override string ToString()
    {
        string text = string.Empty;
        foreach (PropertyInfo p in typeof(EntityAbilities).GetProperties())
        {
            text += p.Name + ": " + p.GetValue(this) + "\n";
        }
        return text;
    }
}

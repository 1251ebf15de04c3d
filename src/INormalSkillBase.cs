/*
 * Contract for a normal skill that carries a readable and settable AttackEffectData.
 */
using rot;

public interface INormalSkillBase
{
    AttackEffectData effectData { get; set; }
}

/// <summary>
/// Skill trigger (技能使用): on (re)applying the skill, or on every aura refresh tick.
/// </summary>
public enum JN_SY
{
    更换技能启动,
    定时启动,
}

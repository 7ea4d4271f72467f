/// <summary>
/// When a monster ability acts: once on spawn (一次), on death (死亡).
/// </summary>
public enum Guai_JiNeng_leixing
{
    一次,
    死亡,
    生成,
}

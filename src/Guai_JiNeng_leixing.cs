/// <summary>
/// When a monster ability acts: 一次 once when the monster is set up, 死亡 when it dies.
/// 生成 names the spawn trigger too; Guai_JiNeng.leixing() never returns it.
/// </summary>
public enum Guai_JiNeng_leixing
{
    一次,
    死亡,
    生成,
}

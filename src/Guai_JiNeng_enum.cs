/// <summary>
/// Monster ability (怪物技能). 0 is no ability; 1..18 are the abilities GameChuguai rolls with Random.Range(1, n).
/// </summary>
public enum Guai_JiNeng_enum
{
    无,
    霸体,
    轻甲,
    战甲,
    小护罩,
    大护罩,
    生命值1,
    生命值2,
    疾走1,
    疾走2,
    有钱人1,
    有钱人2,
    分裂,
    魔甲,
    大魔甲,
    无双甲,
    魔免,
    物免,
    生命恢复,
    none = 无,
}

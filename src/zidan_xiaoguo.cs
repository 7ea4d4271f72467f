/// <summary>
/// Bullet hit effect (子弹效果), in the order GONGJI.xiaoguo maps them to xiaoguo_0..12.
/// </summary>
public enum zidan_xiaoguo
{
    普攻,
    暴击,
    穿透,
    暴击穿透,
    弹跳攻击,
    击退,
    爆炸,
    暴击爆炸,
    燃烧瓶,
    冷冻瓶,
    溅射,
    溅射暴击,
    大喷射,
    小喷射,
    大地之石,
}

/// <summary>
/// Tower class (塔分类).
/// </summary>
public enum TA_FL
{
    枪,
    弓,
    近战,
    炸弹,
    喷射,
    辅助,
    战术,
    能量,
    资源,
    电,
    元素,
}

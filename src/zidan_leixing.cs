/// <summary>
/// Bullet prefab type (子弹类型): the value is the index into GONGJI.GameObject_zidan.
/// </summary>
public enum zidan_leixing
{
    石头,
    铜币,
}

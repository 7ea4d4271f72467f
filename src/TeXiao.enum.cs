/// <summary>
/// Muzzle effect kind of a tower (特效).
/// </summary>
public enum TeXiao
{
    无,
}

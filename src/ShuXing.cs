/// <summary>
/// Element / armour type (属性). Values 0..3: the code casts Random.Range(0,4) to it.
/// </summary>
public enum ShuXing
{
    地,
    水,
    火,
    风,
}

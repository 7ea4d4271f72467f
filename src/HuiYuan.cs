/// <summary>
/// Membership (会员) bonus data: rk is extra tower population.
/// </summary>
public class HuiYuan
{
    public int rk;
}

using System;

/// <summary>
/// An interest (利息) entry of GameChuguai.bo_money_xs.
/// </summary>
[Serializable]
public class lixi
{
    public float xs;
    public bool IS_lixi;
    public lixi(float xs)
    {
        this.xs = xs;
    }
}

using UnityEngine;

/// <summary>
/// Timed battle ability 激励 (attack speed), see ZhanJi. TaData reads it through tadata.jili.
/// </summary>
public class JiLi : ZhanJi
{
    protected override int dengji { get { return TD_static.jili; } }

    protected override void zhuce(bool on)
    {
        if (on)
        {
            tadata.jili = this;
        }
        else if (tadata.jili == this)
        {
            tadata.jili = null;
        }
    }
}

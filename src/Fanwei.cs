using UnityEngine;

/// <summary>
/// Timed battle ability 范围 (range), see ZhanJi. TaData reads it through tadata.fanwei.
/// </summary>
public class Fanwei : ZhanJi
{
    protected override int dengji { get { return TD_static.fanwei; } }

    protected override void zhuce(bool on)
    {
        if (on)
        {
            tadata.fanwei = this;
        }
        else if (tadata.fanwei == this)
        {
            tadata.fanwei = null;
        }
    }
}

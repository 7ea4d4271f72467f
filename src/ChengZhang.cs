using UnityEngine;

/// <summary>
/// Timed battle ability 成长 (experience), see ZhanJi. TaData reads it through tadata.chengzhang.
/// </summary>
public class ChengZhang : ZhanJi
{
    protected override int dengji { get { return TD_static.chengzhang; } }

    protected override void zhuce(bool on)
    {
        if (on)
        {
            tadata.chengzhang = this;
        }
        else if (tadata.chengzhang == this)
        {
            tadata.chengzhang = null;
        }
    }
}

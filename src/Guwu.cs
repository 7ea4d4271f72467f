using UnityEngine;

/// <summary>
/// Timed battle ability 鼓舞 (attack), see ZhanJi. TaData reads it through tadata.guwu.
/// </summary>
public class Guwu : ZhanJi
{
    protected override int dengji { get { return TD_static.guwu; } }

    protected override void zhuce(bool on)
    {
        if (on)
        {
            tadata.guwu = this;
        }
        else if (tadata.guwu == this)
        {
            tadata.guwu = null;
        }
    }
}

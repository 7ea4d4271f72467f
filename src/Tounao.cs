using UnityEngine;

/// <summary>
/// Timed battle ability 头脑 (skill), see ZhanJi. TaData reads it through tadata.tounao.
/// </summary>
public class Tounao : ZhanJi
{
    protected override int dengji { get { return TD_static.tounao; } }

    protected override void zhuce(bool on)
    {
        if (on)
        {
            tadata.tounao = this;
        }
        else if (tadata.tounao == this)
        {
            tadata.tounao = null;
        }
    }
}

using UnityEngine;

/// <summary>
/// Timed battle ability 成长 (experience), see ZhanJi. TaData reads it through tadata.chengzhang.
/// </summary>
public class ChengZhang : ZhanJi
{
    protected override int dengji { get { return TD_static.chengzhang; } }
    // TaData.zong_jingyan adds jiacheng to the experience rate, so it is the bonus part alone.
    protected override float jichu { get { return 0.2f; } }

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

using UnityEngine;

/// <summary>
/// Selection / range marker (框): follows guai on the ground as a texiao follows its monster, and goes
/// as it does when guai dies (it is destroyed) or the tower goes; a range marker takes its size
/// from the range of tadata.
/// </summary>
public class UI_Kuang_Diren : texiao
{
    public TaData tadata;

    public void NEW()
    {
        gensui();
    }
    /// <summary>
    /// 跟随: the marker keeps its own height.
    /// </summary>
    protected override void gensui()
    {
        transform.position = new Vector3(guai.transform.position.x, transform.position.y, guai.transform.position.z);
        if (tadata != null)
        {
            transform.localScale = new Vector3(tadata.zong_fanwei * 0.5f, tadata.zong_fanwei * 0.5f, tadata.zong_fanwei * 0.5f);
        }
    }
}

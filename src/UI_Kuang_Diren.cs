using UnityEngine;

/// <summary>
/// Selection / range marker (框): follows guai on the ground; a range marker takes its size
/// from the range of tadata.
/// </summary>
public class UI_Kuang_Diren : MonoBehaviour
{
    public GameObject guai;
    public TaData tadata;

    public void NEW()
    {
        gensui();
    }
    void LateUpdate()
    {
        // Nothing to follow yet; the monster died (it is destroyed) or the tower went: the marker goes too.
        if ((object)guai == null)
        {
            return;
        }
        if (guai == null || !guai.activeInHierarchy)
        {
            guai = null;
            GameData.gamedata.shan_GameObject(gameObject);
            return;
        }
        gensui();
        if (tadata != null)
        {
            transform.localScale = new Vector3(tadata.zong_fanwei * 0.5f, tadata.zong_fanwei * 0.5f, tadata.zong_fanwei * 0.5f);
        }
    }
    /// <summary>
    /// 跟随: the marker keeps its own height.
    /// </summary>
    void gensui()
    {
        transform.position = new Vector3(guai.transform.position.x, transform.position.y, guai.transform.position.z);
    }
}

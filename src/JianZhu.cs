using UnityEngine;

/// <summary>
/// Building (建筑) carrying foundations; yinqin is set only on a building that moves.
/// </summary>
public class JianZhu : MonoBehaviour
{
    public YinQin yinqin;
    [SerializeField]
    DIJI[] diji = new DIJI[0];

    public DIJI[] get_diji { get { return diji; } }

    /// <summary>
    /// 匹配: every tower standing on a foundation of this building is linked back to it.
    /// </summary>
    public void pp()
    {
        for (int i = 0; i < diji.Length; i++)
        {
            if (diji[i].tadata != null)
            {
                diji[i].tadata.diji = diji[i].gameObject;
            }
        }
    }
}

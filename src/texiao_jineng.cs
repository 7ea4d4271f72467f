using UnityEngine;

/// <summary>
/// Skill effect (技能特效) owned by a tower.
/// </summary>
public class texiao_jineng : MonoBehaviour
{
    public TaData tadata;

    public void NEW(TaData tadata)
    {
        this.tadata = tadata;
    }
}

using UnityEngine;

/// <summary>
/// Skill effect owned by a tower.
/// </summary>
public class texiao_jineng : MonoBehaviour
{
    public void NEW(TaData tadata)
    {
        throw new System.NotImplementedException();
    }
}

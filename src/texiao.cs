using UnityEngine;

/// <summary>
/// Effect (特效) that follows a monster.
/// </summary>
public class texiao : MonoBehaviour
{
    public void NEW(GameObject target)
    {
        throw new System.NotImplementedException();
    }
}

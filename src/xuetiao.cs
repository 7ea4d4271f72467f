using UnityEngine;

/// <summary>
/// Monster health bar (血条).
/// </summary>
public class xuetiao : MonoBehaviour
{
    public void newxuetiao()
    {
        throw new System.NotImplementedException();
    }
}

using UnityEngine;

/// <summary>
/// Size of the whirlwind effect.
/// </summary>
public class texiao_daxiao : MonoBehaviour
{
    public void tx_new(float a, float b)
    {
        throw new System.NotImplementedException();
    }
}

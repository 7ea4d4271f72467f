using UnityEngine;

/// <summary>
/// Size of the whirlwind effect: a across, b high.
/// </summary>
public class texiao_daxiao : MonoBehaviour
{
    public float daxiao;
    public float gaodu;

    public void tx_new(float a, float b)
    {
        daxiao = a;
        gaodu = b;
        transform.localScale = new Vector3(a, b, a);
    }
}

using UnityEngine;

/// <summary>
/// Stat breakdown tooltip (注释).
/// </summary>
public class zhuxi : MonoBehaviour
{
    public void NEW(string neirong, Color color)
    {
        throw new System.NotImplementedException();
    }
}

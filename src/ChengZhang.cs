using UnityEngine;

/// <summary>
/// Timed battle skill 成长.
/// </summary>
public class ChengZhang : MonoBehaviour
{
    public float jiacheng;
    public float dle;
}

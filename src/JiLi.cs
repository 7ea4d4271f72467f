using UnityEngine;

/// <summary>
/// Timed battle skill 激励.
/// </summary>
public class JiLi : MonoBehaviour
{
    public float jiacheng;
    public float dle;
}

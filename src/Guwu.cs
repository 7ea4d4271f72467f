using UnityEngine;

/// <summary>
/// Timed battle skill 鼓舞.
/// </summary>
public class Guwu : MonoBehaviour
{
    public float jiacheng;
    public float dle;
}

using UnityEngine;

/// <summary>
/// Timed battle skill 范围.
/// </summary>
public class Fanwei : MonoBehaviour
{
    public float jiacheng;
    public float dle;
}

using UnityEngine;

/// <summary>
/// Timed battle skill 头脑.
/// </summary>
public class Tounao : MonoBehaviour
{
    public float jiacheng;
    public float dle;
}

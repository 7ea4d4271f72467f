using UnityEngine;

/// <summary>
/// Engine (引擎) of a moving building.
/// </summary>
public class YinQin : MonoBehaviour
{
    public Vector3 now_go;
}

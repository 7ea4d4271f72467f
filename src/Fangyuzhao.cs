using UnityEngine;

/// <summary>
/// Shield (防御罩) of a monster.
/// </summary>
public class Fangyuzhao : MonoBehaviour
{
    public int gedang;
    public int gedang_now;
}

using UnityEngine;

/// <summary>
/// Shield (防御罩) of a monster: each bullet it blocks uses one of gedang_now.
/// </summary>
public class Fangyuzhao : MonoBehaviour
{
    public int gedang;
    public int gedang_now;
}

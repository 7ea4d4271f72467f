using UnityEngine;

/// <summary>
/// In-battle research item (科技).
/// </summary>
public class Game_Keji : MonoBehaviour
{
    public int keji_now;
}

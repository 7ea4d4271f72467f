using UnityEngine;

/// <summary>
/// In-battle research item (科技); keji_now is its level, set in the scene and kept in the battle save.
/// </summary>
public class Game_Keji : MonoBehaviour
{
    public int keji_now;
}

using UnityEngine;

/// <summary>
/// Sound player.
/// </summary>
public class GameSource : MonoBehaviour
{
    public void playsource(int id, float volume, float pitch)
    {
        throw new System.NotImplementedException();
    }
}

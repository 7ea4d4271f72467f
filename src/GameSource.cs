using UnityEngine;

/// <summary>
/// Sound player: plays sound id on its AudioSource.
/// </summary>
public class GameSource : MonoBehaviour
{
    /// <summary>
    /// The sound last played and its pitch.
    /// </summary>
    public int now_id;
    public float now_pitch;

    public void playsource(int id, float volume, float pitch)
    {
        now_id = id;
        now_pitch = pitch;
        AudioSource source = GetComponent<AudioSource>();
        source.volume = volume;
        source.Play();
    }
}

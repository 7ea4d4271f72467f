using UnityEngine;

/// <summary>
/// Timed battle ability (战技) shared by JiLi, Guwu, ChengZhang, Tounao and Fanwei. GameData's
/// *_click adds it to the selected tower and calls z_data right away, so it registers on its
/// TaData in Awake. It counts down in game time and removes itself when dle runs out.
/// </summary>
public abstract class ZhanJi : MonoBehaviour
{
    /// <summary>
    /// Multiplier the tower applies (for ChengZhang the bonus added to the experience rate).
    /// </summary>
    public float jiacheng;
    /// <summary>
    /// Remaining time in seconds.
    /// </summary>
    public float dle;
    protected TaData tadata;

    /// <summary>
    /// The ability's level from TD_static.
    /// </summary>
    protected abstract int dengji { get; }
    /// <summary>
    /// The multiplier at level 0.
    /// </summary>
    protected virtual float jichu { get { return 1.2f; } }
    /// <summary>
    /// Sets (on) or clears (off) the tower's field for this ability.
    /// </summary>
    protected abstract void zhuce(bool on);

    protected void Awake()
    {
        tadata = GetComponent<TaData>();
        // Level 1 gives *1.25 for 16 seconds; each level adds 0.05 and one second.
        jiacheng = jichu + dengji * 0.05f;
        dle = 15 + dengji;
        zhuce(true);
    }

    protected void Update()
    {
        if (GameData.gamedata.Game_stop)
        {
            return;
        }
        dle -= Time.deltaTime * UI_BIANSU.SU;
        if (dle <= 0)
        {
            zhuce(false);
            tadata.z_data();
            Destroy(this);
        }
    }
}

using UnityEngine;

/// <summary>
/// Tower foundation (地基): the tower standing on it and the building it belongs to.
/// </summary>
public class DIJI : MonoBehaviour
{
    public TaData tadata;
    public JianZhu g_jianzhu;
}

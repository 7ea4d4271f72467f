using UnityEngine;

/// <summary>
/// Tower foundation (地基).
/// </summary>
public class DIJI : MonoBehaviour
{
    public TaData tadata;
    public JianZhu g_jianzhu;
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tower cooldown bar (CD条) above the turret, with the logo, the "no power" icon and the stars.
/// </summary>
public class Ta_CDtiao : MonoBehaviour
{
    public TaData tadata;
    /// <summary>
    /// Length of the cooldown shown, set by TaData.cd2.
    /// </summary>
    public float cd;
    public Image jianlueta;
    /// <summary>
    /// The bar: the part of the cooldown still to run.
    /// </summary>
    public Image tiao;
    [SerializeField]
    GameObject quedian;
    [SerializeField]
    GameObject xing;
    [SerializeField]
    GameObject xing_2;

    public GameObject Get_quedian { get { return quedian; } }
    public GameObject Get_Xing { get { return xing; } }
    public GameObject Get_Xing_2 { get { return xing_2; } }

    void Update()
    {
        if (tadata != null && cd > 0)
        {
            tiao.fillAmount = tadata.get_cd / cd;
        }
    }
}

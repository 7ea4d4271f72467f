using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tower cooldown bar (CD条).
/// </summary>
public class Ta_CDtiao : MonoBehaviour
{
    public TaData tadata;
    public float cd;
    public Image jianlueta;
    public GameObject Get_quedian { get { throw new System.NotImplementedException(); } }
    public GameObject Get_Xing { get { throw new System.NotImplementedException(); } }
    public GameObject Get_Xing_2 { get { throw new System.NotImplementedException(); } }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stat breakdown tooltip (注释) of the upgrade panel; GameCtrl.Close_Allwin hides it.
/// </summary>
public class zhuxi : MonoBehaviour
{
    public Text text;

    public void NEW(string neirong, Color color)
    {
        text.text = neirong;
        text.color = color;
        gameObject.SetActive(true);
    }
}

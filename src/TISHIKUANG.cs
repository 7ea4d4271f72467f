using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Message box (提示框) for cars and road markers.
/// </summary>
public class TISHIKUANG : MonoBehaviour
{
    public Text Text_biaoti;
    public Text Text_neirong;
    public Text Text_dengji;

    /// <summary>
    /// Shows title and text and opens the box. A bounty marker passes its Game_Keji, whose level
    /// is shown too.
    /// </summary>
    public void da_tishi(string biaoti, string neirong, Color color, Game_Keji gamekeji = null)
    {
        Text_biaoti.text = biaoti;
        Text_biaoti.color = color;
        Text_neirong.text = neirong;
        if (gamekeji != null)
        {
            Text_dengji.text = "等级 " + gamekeji.keji_now;
        }
        else
        {
            Text_dengji.text = "";
        }
        gameObject.SetActive(true);
    }
}

using UnityEngine;

/// <summary>
/// Message box (提示框).
/// </summary>
public class TISHIKUANG : MonoBehaviour
{
    public void da_tishi(string biaoti, string neirong, Color color, Game_Keji gamekeji = null)
    {
        throw new System.NotImplementedException();
    }
}

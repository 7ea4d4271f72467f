using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Monster health bar (血条): fill from the health of its monster, colour from its armour element.
/// </summary>
public class xuetiao : MonoBehaviour
{
    public GuaiData guaidata;
    public Image tiao;

    public void newxuetiao()
    {
        tiao.fillAmount = (float)guaidata.Hp_now / guaidata.Hp_max;
        switch (guaidata.hujia_leixing)
        {
            case ShuXing.地:
                tiao.color = Color.green;
                break;
            case ShuXing.水:
                tiao.color = Color.blue;
                break;
            case ShuXing.火:
                tiao.color = Color.red;
                break;
            case ShuXing.风:
                tiao.color = Color.yellow;
                break;
        }
    }
}

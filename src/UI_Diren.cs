using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Enemy info panel (敌人). GameCtrl sets guaidata and calls NEW when a monster is tapped. jihuo is
/// the focus-fire target that LeiDa prefers and GuaiData.siwang clears.
/// </summary>
public class UI_Diren : MonoBehaviour
{
    public GuaiData guaidata;
    public GuaiData jihuo;
    public GameObject jihuo_tub;

    public Text Text_name;
    public Text Text_hp;
    public Text Text_hujia;
    public Text Text_jineng;

    void Update()
    {
        NEW();
    }

    /// <summary>
    /// Shows name, hit points, armour and ability of guaidata. With no living monster the panel
    /// hides itself.
    /// </summary>
    public void NEW()
    {
        if (guaidata == null || guaidata.die)
        {
            gameObject.SetActive(false);
            return;
        }
        Text_name.text = guaidata.chenghao + " " + guaidata.guai_name;
        Text_hp.text = guaidata.Hp_now + " / " + guaidata.Hp_max;
        Text_hujia.text = guaidata.hujia_leixing + " 护甲" + guaidata.Hujia + " 魔抗" + guaidata.mokang;
        Text_jineng.text = guaidata.guai_jineng.get_miaoshu();
    }

    /// <summary>
    /// Focus-fire button (集火): the shown monster becomes every tower's preferred target.
    /// </summary>
    public void click_jihuo()
    {
        jihuo = guaidata;
        jihuo_tub.SetActive(true);
    }
}

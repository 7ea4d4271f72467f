using UnityEngine;

/// <summary>
/// Skill effect (技能特效) owned by a tower: for its lifetime it acts on the monsters in its area
/// on a timer, with the numbers of the tower's skill, then goes back to the pool.
/// </summary>
public class texiao_jineng : MonoBehaviour
{
    // Which skill's effect this prefab is: 龙卷风, 转圈, 燃烧瓶, 冷冻瓶 or 火焰献祭 (set on the prefab).
    public string jineng_name;
    public TaData tadata;
    float jiange;
    int cishu;
    float next_time;
    float end_time;

    public void NEW(TaData tadata)
    {
        this.tadata = tadata;
        // Seconds between two acts, and the lifetime, as the skill texts give them.
        float shichang = 3;
        jiange = 1;
        switch (jineng_name)
        {
            case "燃烧瓶":
                jiange = 0.8f;
                shichang = 5;
                break;
            case "冷冻瓶":
                jiange = 0.4f;
                shichang = 5;
                break;
            case "火焰献祭":
                shichang = 10;
                break;
        }
        cishu = (int)(shichang / jiange + 0.01f);
        next_time = Time.time + jiange;
        end_time = Time.time + shichang;
    }

    void FixedUpdate()
    {
        if (cishu > 0 && next_time <= Time.time && tadata != null)
        {
            next_time += jiange;
            cishu--;
            zuoyong();
        }
        else if ((cishu <= 0 && end_time <= Time.time) || tadata == null)
        {
            tadata = null;
            GameData.gamedata.shan_GameObject(gameObject);
        }
    }

    // One act of the effect.
    void zuoyong()
    {
        if (jineng_name == "转圈")
        {
            // Every enemy on the tower's radar takes physical damage; 斩杀 acts at half here.
            foreach (Collider c in tadata.leida.leida.ToArray())
            {
                GuaiData guai = c == null ? null : CHI.Get_CHI.GetChi_Guaidata(c.gameObject);
                if (guai != null && guai.die == false)
                {
                    guai.shoushang((long)(tadata.zong_Gongji * tadata.texiao_zhuanquan_sh), tadata);
                    if (tadata.zhansha != null && (float)guai.Hp_now / guai.Hp_max <= tadata.zhansha_xishu)
                    {
                        guai.siwang(tadata);
                    }
                }
            }
            return;
        }
        float fanwei = jineng_name == "龙卷风" ? tadata.texiao_longjuanfeng.fanwei : 10;
        Collider[] targetArr = Physics.OverlapSphere(transform.position, fanwei, 512);
        for (int a = 0; a < targetArr.Length; a++)
        {
            GuaiData guai = CHI.Get_CHI.GetChi_Guaidata(targetArr[a].gameObject);
            if (guai == null || guai.die)
            {
                continue;
            }
            switch (jineng_name)
            {
                case "龙卷风":
                    mofa(guai, (long)(tadata.texiao_longjuanfeng.gd_sh + tadata.zong_jineng * tadata.texiao_longjuanfeng.xishu_sh));
                    break;
                case "火焰献祭":
                    long sh = (long)(tadata.zong_jineng * tadata.texiao_xianji_xs);
                    guai.zhenshi_shanghai(sh, tadata);
                    if (guai.Shang_buff > 0)
                    { guai.mofashanghai((sh * guai.Shang_buff / 100), tadata); }
                    break;
                default:
                    // The burning or frozen ground applies the tower's hit effects once.
                    GameData.gamedata.JINENG.jiance_jineng(tadata, guai, null);
                    break;
            }
        }
    }

    // Magic damage, +1% per wound (Shang_buff) as GONGJI counts it.
    void mofa(GuaiData guai, long sh)
    {
        if (guai.Shang_buff > 0)
        {
            sh = sh * (100 + guai.Shang_buff) / 100;
        }
        guai.mofashanghai(sh, tadata);
    }
}

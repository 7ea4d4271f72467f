using System.Collections.Generic;

/// <summary>
/// The account save: coins, their recorded totals, research, unlocked perks and top-ups.
/// Stored as XML (IOHelper) under the user id.
/// </summary>
public class GAMEDATASAVE
{
    public string user_id;
    public int gamebi;
    public int keyanbi;
    public int zj_jinbi;
    public int zj_yinbi;
    public List<keji> kejishu = new List<keji>();
    // Names of the unlocked new-tech perks (新科技), e.g. "枪-基础攻击".
    public List<string> xinkeji = new List<string>();
    // Recorded top-ups (充值).
    public List<int> chongzhi = new List<int>();

    public bool chaxun_xkj(string name)
    {
        return xinkeji.Contains(name);
    }
    public int tj_cz()
    {
        int he = 0;
        for (int i = 0; i < chongzhi.Count; i++)
        {
            he += chongzhi[i];
        }
        return he;
    }
}

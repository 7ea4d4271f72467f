using System.Collections.Generic;

/// <summary>
/// The account save.
/// </summary>
public class GAMEDATASAVE
{
    public string user_id;
    public int gamebi;
    public int keyanbi;
    public int zj_jinbi;
    public int zj_yinbi;
    public List<keji> kejishu = new List<keji>();
    public bool chaxun_xkj(string name)
    {
        throw new System.NotImplementedException();
    }
    public int tj_cz()
    {
        throw new System.NotImplementedException();
    }
}

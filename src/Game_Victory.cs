using UnityEngine;

/// <summary>
/// Missions, victory and defeat.
/// </summary>
public class Game_Victory : MonoBehaviour
{
    public Victory[] renwu;
    public int shibai;
    public void renwuK_shezhi()
    {
        throw new System.NotImplementedException();
    }
    public void renwuwancheng(int i)
    {
        throw new System.NotImplementedException();
    }
    public void shibai_jiancha(int nowguai)
    {
        throw new System.NotImplementedException();
    }
    public void tijiaorenwu(int renwu_leixing, int shuzhi)
    {
        throw new System.NotImplementedException();
    }
}

using UnityEngine;

/// <summary>
/// Bullet (子弹).
/// </summary>
public class ZIDAN : MonoBehaviour
{
    public GuaiData guaidata;
    public bool stop;
    public int gongjicishu;
    public Collider[] coll;
    public void zd(GuaiData guaidata, TaData tadata, zidan_xiaoguo xiaoguo)
    {
        throw new System.NotImplementedException();
    }
    public void shan()
    {
        throw new System.NotImplementedException();
    }
    public void look_guai()
    {
        throw new System.NotImplementedException();
    }
}

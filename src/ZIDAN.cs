using UnityEngine;

/// <summary>
/// Bullet (子弹). Flies from the muzzle to its monster and hands the hit to GONGJI.xiaoguo.
/// A piercing bullet (stop) flies straight on and hits what it passes until its time is up.
/// </summary>
public class ZIDAN : MonoBehaviour
{
    public GuaiData guaidata;
    public bool stop;
    public int gongjicishu;
    public Collider[] coll;
    /// <summary>
    /// 速度 (units per second) and the flight time left to a piercing bullet.
    /// </summary>
    public float sudu = 100;
    public float shijian = 1;

    TaData tadata;
    zidan_xiaoguo xiaoguo;
    Vector3 fangxiang;
    float shengyu;
    bool shanle;
    // The monster hit last, so a piercing bullet does not hit it twice.
    GuaiData shangci;

    public void zd(GuaiData guaidata, TaData tadata, zidan_xiaoguo xiaoguo)
    {
        this.guaidata = guaidata;
        this.tadata = tadata;
        this.xiaoguo = xiaoguo;
        stop = false;
        gongjicishu = 0;
        coll = null;
        shengyu = shijian;
        shanle = false;
        shangci = null;
    }
    void FixedUpdate()
    {
        if (shanle || GameData.gamedata.Game_stop)
        {
            return;
        }
        float buchang = sudu * Time.deltaTime * UI_BIANSU.SU;
        if (stop)
        {
            transform.position = transform.position + fangxiang * buchang;
            shengyu -= Time.deltaTime * UI_BIANSU.SU;
            if (shengyu <= 0)
            {
                shan();
            }
            return;
        }
        // The target died or went back to the pool: the bullet goes too.
        if (guaidata == null || guaidata.die || !guaidata.gameObject.activeInHierarchy)
        {
            shan();
            return;
        }
        float juli = Vector3.Distance(transform.position, guaidata.transform.position);
        if (juli > 0)
        {
            fangxiang = (guaidata.transform.position - transform.position) * (1 / juli);
        }
        if (juli > buchang)
        {
            transform.position = transform.position + fangxiang * buchang;
            look_guai();
            return;
        }
        transform.position = guaidata.transform.position;
        jizhong(guaidata);
    }
    void OnTriggerEnter(Collider other)
    {
        // Only a piercing bullet hits the monsters (layer 9) it passes through.
        if (!stop || shanle || other.gameObject.layer != 9)
        {
            return;
        }
        GuaiData guai = CHI.Get_CHI.GetChi_Guaidata(other.gameObject);
        if (guai != null && guai.die == false && guai != shangci)
        {
            jizhong(guai);
        }
    }
    void jizhong(GuaiData guai)
    {
        shangci = guai;
        // 护罩: a shielded monster blocks the bullet and uses up one block.
        if (guai.IS_fanghuzhao && guai.fanghuzhao.gedang_now > 0)
        {
            guai.fanghuzhao.gedang_now--;
            shan();
            return;
        }
        int cishu = gongjicishu;
        GameData.gamedata.JINENG.xiaoguo(xiaoguo, tadata, guai, this);
        // A hit that neither pierced nor bounced ends the bullet.
        if (!stop && gongjicishu == cishu)
        {
            shan();
        }
    }
    public void shan()
    {
        if (shanle)
        {
            return;
        }
        shanle = true;
        Destroy(gameObject);
    }
    public void look_guai()
    {
        transform.LookAt(guaidata.transform);
    }
}

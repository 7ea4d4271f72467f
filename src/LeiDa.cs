/*
 * Keeps a list of colliders inside a trigger sized to a TaData's range and picks targets from it.
 * OnTriggerEnter and OnTriggerExit add and remove layer-9 colliders, and attach or detach the
 * TaData's non-null ZS_ entries on each collider's GuaiData. LateUpdate prunes the list on a
 * timer, while Mubiao_Suoding and HP_zueiduo read it on demand. Chu should run once tadata is set,
 * so that the trigger matches zong_fanwei.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class LeiDa : MonoBehaviour
{
    private Transform tran;
    public TaData tadata;
    /// <summary>
    /// Colliders in range. An entry can be destroyed or inactive until the next prune, so every
    /// reader has to allow for null.
    /// </summary>
    public List<Collider> leida = new List<Collider>();
    /// <summary>
    /// The last chosen target. It is kept across calls, so modes other than 3 stay on it while it
    /// is still in the list.
    /// </summary>
    Collider Mubiao;

    void Awake()
    {
        tran = transform;
    }
    void LateUpdate()
    {
        // Pruning runs only on every 30th frame, twice a second at 60 fps, so the list can hold
        // stale entries between prunes.
        if (Time.frameCount % 30 == 0)
        {
            other_Qingkong();
        }
    }
    public void Chu()
    {
        if (tadata)
        {
            // Only x and z are scaled by zong_fanwei and y stays 1, so the trigger's footprint
            // follows the range.
            tran.localScale = new Vector3(tadata.zong_fanwei, 1, tadata.zong_fanwei);
        }
    }
    public Collider Mubiao_Suoding()
    {
        if (leida.Count > 0)
        {
            bool IS_jihuo = false;

            // A listed collider that matches UI_DIREN.jihuo overrides every mode. If it is not in
            // the list, the mode rules below apply.
            if (GameData.gamedata.gamectrl.UI_DIREN.jihuo != null)
            {
                Collider c = leida.Find(ss => ss != null && ss.gameObject == GameData.gamedata.gamectrl.UI_DIREN.jihuo.gameObject);

                if (c != null)
                {
                    Mubiao = c;
                    IS_jihuo = true;
                }
            }

            if (IS_jihuo == false)
            {
                // Mode 3 draws a fresh random entry on every call and drops the previous target.
                if (tadata.suoding == 3)
                {
                    //只在list里面拿随机
                    Mubiao = leida[UnityEngine.Random.Range(0, leida.Count)];
                }
                else
                {
                    // Find returns null when Mubiao is absent, and Unity's Collider-to-bool
                    // conversion turns that into false. A target that left or was destroyed
                    // therefore causes a new pick, and a target still listed is kept.
                    if (Mubiao == null || leida.Find(ss => ss == Mubiao) == false)
                    {
                        Mubiao = leida[0];
                        if (tadata.suoding == 1)
                        {
                            for (int i = 0; i < leida.Count; i++)
                            {
                                if (leida[i] != null)
                                {
                                    // The name is split on '|' and its first part compared, so
                                    // "BOSS|12" matches. If none matches, the first entry stays
                                    // chosen.
                                    if (leida[i].name.Split('|')[0] == "BOSS")
                                    {
                                        Mubiao = leida[i];
                                        break;
                                    }
                                }
                            }
                        }
                        else if (tadata.suoding == 2)
                        {
                            //只在list里面拿随机
                            Mubiao = leida[UnityEngine.Random.Range(0, leida.Count)];
                        }
                    }
                }
            }
        }
        else
        {
            Mubiao = null;
        }
        return Mubiao;
    }

    public Collider HP_zueiduo()
    {
        if (leida.Count > 0)
        {
            // The count starts at zero and the comparison is strict, so entries at zero HP or
            // below never win and ties keep the earlier entry. With HP 50, 80, 80 the second
            // collider is returned, and with all at zero the result is null.
            long maxHP = 0;
            Collider maxcoll = null;
            for (int i = 0; i < leida.Count; i++)
            {
                // A monster destroyed since the last prune is passed over.
                if (leida[i] == null) continue;
                GuaiData guaiData = CHI.Get_CHI.GetChi_Guaidata(leida[i].gameObject);
                if (guaiData.Hp_now > maxHP)
                {
                    maxHP = guaiData.Hp_now;
                    maxcoll = leida[i];                   
                }
            }
            return maxcoll;
        }
        return null;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 9)
        {
            leida.Add(other);
            // Each non-null ZS_ entry is added to its matching GuaiData list, and OnTriggerExit
            // removes the same entries, so enter and exit stay balanced.
            if (tadata.ZS_HJ != null)
            {
                GuaiData guaiData = CHI.Get_CHI.GetChi_Guaidata(other.gameObject);
                guaiData.zs_hj.Add(tadata.ZS_HJ);
            }
            if (tadata.ZS_MK != null)
            {
                GuaiData guaiData = CHI.Get_CHI.GetChi_Guaidata(other.gameObject);
                guaiData.zs_mk.Add(tadata.ZS_MK);
            }
            if (tadata.ZS_RD != null)
            {
                GuaiData guaiData = CHI.Get_CHI.GetChi_Guaidata(other.gameObject);
                guaiData.zs_rd.Add(tadata.ZS_RD);
            }
            if (tadata.ZS_XR != null)
            {
                GuaiData guaiData = CHI.Get_CHI.GetChi_Guaidata(other.gameObject);
                guaiData.zs_xr.Add(tadata.ZS_XR);
            }
            if (tadata.ZS_XF != null)
            {
                GuaiData guaiData = CHI.Get_CHI.GetChi_Guaidata(other.gameObject);
                guaiData.zs_xf.Add(tadata.ZS_XF);
            }
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.layer == 9)
        {
            leida.Remove(other);
            if (tadata.ZS_HJ != null)
            {
                GuaiData guaiData = CHI.Get_CHI.GetChi_Guaidata(other.gameObject);
                guaiData.zs_hj.Remove(tadata.ZS_HJ);
            }
            if (tadata.ZS_MK != null)
            {
                GuaiData guaiData = CHI.Get_CHI.GetChi_Guaidata(other.gameObject);
                guaiData.zs_mk.Remove(tadata.ZS_MK);
            }
            if (tadata.ZS_RD != null)
            {
                GuaiData guaiData = CHI.Get_CHI.GetChi_Guaidata(other.gameObject);
                guaiData.zs_rd.Remove(tadata.ZS_RD);
            }
            if (tadata.ZS_XR != null)
            {
                GuaiData guaiData = CHI.Get_CHI.GetChi_Guaidata(other.gameObject);
                guaiData.zs_xr.Remove(tadata.ZS_XR);
            }
            if (tadata.ZS_XF != null)
            {
                GuaiData guaiData = CHI.Get_CHI.GetChi_Guaidata(other.gameObject);
                guaiData.zs_xf.Remove(tadata.ZS_XF);
            }
        }
    }

    public void other_Qingkong()
    {
        // Walking backwards lets entries be removed without skipping the one that shifts into the
        // freed index.
        for (int i = leida.Count - 1; i >= 0; i--)
        {
            if (leida[i] == null)
            {
                leida.Remove(leida[i]);

            }
            else
            {
                if (leida[i].gameObject.activeInHierarchy == false)
                {
                    leida.Remove(leida[i]);
                }
                else
                {

                    // Distance is measured from the TaData's transform rather than this trigger,
                    // and any entry beyond zong_fanwei is dropped.
                    if (Vector3.Distance(tadata.transform.position, leida[i].transform.position) > tadata.zong_fanwei)
                    {
                        leida.Remove(leida[i]);
                    }
                }
            }
        }
    }
}

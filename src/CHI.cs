using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Registry of the battle (池): live monsters, towers, path markers and free death popups.
/// One per battle: a new GameData (a new battle scene) starts a new registry.
/// </summary>
public class CHI
{
    static CHI chi;
    // The battle this registry belongs to.
    GameData gamedata;
    // Numbers the monsters, so each gets a unique name.
    int bianhao;

    public static CHI Get_CHI
    {
        get
        {
            if (chi == null || !ReferenceEquals(chi.gamedata, GameData.gamedata))
            {
                chi = new CHI();
                chi.gamedata = GameData.gamedata;
            }
            return chi;
        }
    }
    public List<Guai_DIE> CHI_Guai_DIE = new List<Guai_DIE>();
    public List<LuBiao> CHI_LuBiao = new List<LuBiao>();
    public List<TaData> CHI_Tadata = new List<TaData>();
    // Live monsters by name ("BOSS|n" for a boss, "Guai|n" for the others).
    public Dictionary<string, GuaiData> CHI_MapGuaidata = new Dictionary<string, GuaiData>();

    /// <summary>
    /// The live monster whose collider object this is, or null.
    /// </summary>
    public GuaiData GetChi_Guaidata(GameObject go)
    {
        GuaiData guaidata;
        CHI_MapGuaidata.TryGetValue(go.name, out guaidata);
        return guaidata;
    }
    public LuBiao GetChi_LuBiao(GameObject go)
    {
        return CHI_LuBiao.Find(lb => lb.gameObject == go);
    }
    public GuaiData Instantiate_GuaiData(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        return Object.Instantiate(prefab, position, rotation).GetComponent<GuaiData>();
    }
    /// <summary>
    /// Registers a live monster under a new unique name; a boss (老板) gets "BOSS|", which
    /// LeiDa reads to prefer it.
    /// </summary>
    public void ADD_Guaidata(GuaiData guaidata)
    {
        bianhao++;
        if (guaidata.chenghao == "老板")
        {
            guaidata.name = "BOSS|" + bianhao;
        }
        else
        {
            guaidata.name = "Guai|" + bianhao;
        }
        CHI_MapGuaidata[guaidata.name] = guaidata;
    }
    public void Remove_Guaidata(GuaiData guaidata)
    {
        CHI_MapGuaidata.Remove(guaidata.name);
    }
    public void Destroy_GuaiData(GuaiData guaidata)
    {
        Object.Destroy(guaidata.gameObject);
    }
    /// <summary>
    /// Shows a death popup with the money: a free one from CHI_Guai_DIE, else a new one.
    /// </summary>
    public void Instantiate_Guai_DIE(GameObject prefab, Vector3 position, Quaternion rotation, int money)
    {
        Guai_DIE guai_die;
        if (CHI_Guai_DIE.Count > 0)
        {
            guai_die = CHI_Guai_DIE[0];
            CHI_Guai_DIE.RemoveAt(0);
            guai_die.transform.position = position;
            guai_die.transform.rotation = rotation;
            guai_die.gameObject.SetActive(true);
        }
        else
        {
            guai_die = Object.Instantiate(prefab, position, rotation).GetComponent<Guai_DIE>();
        }
        guai_die.NEW(money);
    }
    public ZIDAN Instantiate_ZIDAN(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        return Object.Instantiate(prefab, position, rotation).GetComponent<ZIDAN>();
    }
    /// <summary>
    /// The towers within juli of position.
    /// </summary>
    public List<TaData> tadata_juli(Vector3 position, float juli)
    {
        List<TaData> list = new List<TaData>();
        for (int i = 0; i < CHI_Tadata.Count; i++)
        {
            if (Vector3.Distance(CHI_Tadata[i].transform.position, position) <= juli)
            {
                list.Add(CHI_Tadata[i]);
            }
        }
        return list;
    }
}

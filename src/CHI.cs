using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Registry of the battle (池): live monsters, towers, path markers and pooled popups.
/// </summary>
public class CHI
{
    public static CHI Get_CHI
    {
        get { throw new System.NotImplementedException(); }
    }
    public List<Guai_DIE> CHI_Guai_DIE = new List<Guai_DIE>();
    public List<LuBiao> CHI_LuBiao = new List<LuBiao>();
    public List<TaData> CHI_Tadata = new List<TaData>();
    public Dictionary<string, GuaiData> CHI_MapGuaidata = new Dictionary<string, GuaiData>();
    public GuaiData GetChi_Guaidata(GameObject go)
    {
        throw new System.NotImplementedException();
    }
    public LuBiao GetChi_LuBiao(GameObject go)
    {
        throw new System.NotImplementedException();
    }
    public GuaiData Instantiate_GuaiData(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        throw new System.NotImplementedException();
    }
    public void ADD_Guaidata(GuaiData guaidata)
    {
        throw new System.NotImplementedException();
    }
    public void Remove_Guaidata(GuaiData guaidata)
    {
        throw new System.NotImplementedException();
    }
    public void Destroy_GuaiData(GuaiData guaidata)
    {
        throw new System.NotImplementedException();
    }
    public void Instantiate_Guai_DIE(GameObject prefab, Vector3 position, Quaternion rotation, int money)
    {
        throw new System.NotImplementedException();
    }
    public ZIDAN Instantiate_ZIDAN(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        throw new System.NotImplementedException();
    }
    public List<TaData> tadata_juli(Vector3 position, float juli)
    {
        throw new System.NotImplementedException();
    }
}

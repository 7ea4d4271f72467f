/*
 * Plain data holder for one keji entry; being [System.Serializable] with public fields, Unity
 * serializes all of them, including name_suo without the attribute.
 */
using UnityEngine;

[System.Serializable]
public class keji
{
    [SerializeField] public string name;
    [SerializeField] public TA_FL ta_fl;
    [SerializeField] public string miaoshu;
    [SerializeField] public int maxji;
    [SerializeField] public int nowji;
    [SerializeField] public int newmoney;

    [SerializeField] public float double_money;
    [SerializeField] public bool huobi;
    [SerializeField] public bool IS_suo;



    

    public string name_suo;
}

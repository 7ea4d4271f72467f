/*
 * Holds one level's serialized setup: a description string, a map id and picture, a list of float
 * values, three goal lists chosen by get_renwu, and a list of ints. newgk sets the map id and
 * resets xx and max_bo to three zeros each.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class GK
{
    [SerializeField]
    string ms;
    [SerializeField]
    public int map;
    [SerializeField]
    Sprite map_tu;

    [SerializeField]
    List<float> nandu;
    [SerializeField]
    List<Victory> renwu1;
    [SerializeField]
    List<Victory> renwu2;
    [SerializeField]
    List<Victory> renwu3;

    [SerializeField]
    List<int> shibai;

    public string get_ms
    {
        get { return ms; }
    }
    public Sprite get_map_tu
    {
        get { return map_tu; }
    }
    public List<float> get_nandu
    {
        get { return nandu; }
    }
    public List<Victory> get_renwu(int i)
    {
        List<Victory> victorys = new List<Victory>();
        // Index 0, 1 or 2 picks renwu1, renwu2 or renwu3; any other index returns the new empty
        // list made above.
        switch (i)
        {
            case 0:
                victorys = renwu1;
                break;
            case 1:
                victorys = renwu2;
                break;
            case 2:
                victorys = renwu3;
                break;
        }
        return victorys;
    }
    public List<int> get_shibai
    {
        get { return shibai; }
    }


    public void newgk(int mapid)
    {
        map = mapid;
        xx = new List<int>()
        {
            0,
            0,
            0,
        };
        max_bo = new List<int>()
        {
            0,
            0,
            0,
        };
    }
    public int Xing_suo = 0;
    public List<int> xx = new List<int>();
    public List<int> max_bo = new List<int>();
}

/*
 * Pairs a GameObject with the Time.time at which the record was created.
 */
using UnityEngine;

/// <summary>
/// 临时预设体记录
/// </summary>
public class OBJ_TIME {

    public GameObject obj;
    public float now;

    public OBJ_TIME(GameObject obj)
    {
        this.obj = obj;
        now = Time.time;
    }
}

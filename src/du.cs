/*
 * Holds a TaData, du_time and du_sh; qc resets all three.
 */
using UnityEngine;

public class du
{
    public TaData tadata;
    public float du_time;
    public int du_sh;
    public du() { }
    public void qc()
    {
        tadata = null;
        du_time = 0;
        du_sh = 0;
    }
}

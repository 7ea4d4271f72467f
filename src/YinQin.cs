using UnityEngine;

/// <summary>
/// Engine (引擎) of a moving building: drives its object toward now_go.
/// </summary>
public class YinQin : MonoBehaviour
{
    public Vector3 now_go;
    public float sudu;

    void FixedUpdate()
    {
        if (GameData.gamedata.Game_stop)
        {
            return;
        }
        float buchang = sudu * Time.deltaTime * UI_BIANSU.SU;
        float juli = Vector3.Distance(transform.position, now_go);
        if (juli > buchang)
        {
            transform.position = transform.position + (now_go - transform.position) * (buchang / juli);
        }
        else
        {
            transform.position = now_go;
        }
    }
}

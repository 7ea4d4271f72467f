using UnityEngine;

/// <summary>
/// Enemy info panel (敌人).
/// </summary>
public class UI_Diren : MonoBehaviour
{
    public GuaiData guaidata;
    public GuaiData jihuo;
    public GameObject jihuo_tub;
    public void NEW()
    {
        throw new System.NotImplementedException();
    }
}

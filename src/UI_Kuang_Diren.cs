using UnityEngine;

/// <summary>
/// Selection / range marker (框).
/// </summary>
public class UI_Kuang_Diren : MonoBehaviour
{
    public GameObject guai;
    public TaData tadata;
    public void NEW()
    {
        throw new System.NotImplementedException();
    }
}

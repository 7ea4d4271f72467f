using UnityEngine;

/// <summary>
/// Build panel (建造).
/// </summary>
public class UI_JIANZAO : MonoBehaviour
{
    public GameObject diji;
    public TaData tadata;
    public void color_huanyuan()
    {
        throw new System.NotImplementedException();
    }
}

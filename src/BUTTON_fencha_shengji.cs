using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Evolution choice button (分叉升级).
/// </summary>
public class BUTTON_fencha_shengji : MonoBehaviour
{
    public TaData new_tadata;
    public bool is_button;
    public Image the_image;
    public Color button_0;
    public void NEW()
    {
        throw new System.NotImplementedException();
    }
}

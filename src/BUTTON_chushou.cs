using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sell button (出售).
/// </summary>
public class BUTTON_chushou : MonoBehaviour
{
    public bool is_button;
    public Image img;
    public Color button_0;
}

using UnityEngine;

/// <summary>
/// A buff icon entry of the upgrade panel.
/// </summary>
public class BUFF
{
    Sprite tu;
    int text;
    Color co;
    public BUFF(Sprite tu, int text, Color co)
    {
        this.tu = tu;
        this.text = text;
        this.co = co;
    }
    public Sprite g_tu { get { return tu; } }
    public Color g_co { get { return co; } }
    public int g_text { get { return text; } }
}

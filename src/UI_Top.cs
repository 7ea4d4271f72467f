using UnityEngine;

/// <summary>
/// Top bar of the battle.
/// </summary>
public class UI_Top : MonoBehaviour
{
    public GameObject xuetiao;
    public void ui_new()
    {
        throw new System.NotImplementedException();
    }
    public void ui_new_money()
    {
        throw new System.NotImplementedException();
    }
    public void ui_new_nowguai()
    {
        throw new System.NotImplementedException();
    }
    public void ui_dianliang()
    {
        throw new System.NotImplementedException();
    }
    public void huantong_ui()
    {
        throw new System.NotImplementedException();
    }
    public void uitext_bo(int bo)
    {
        throw new System.NotImplementedException();
    }
    public void uitext_new_time(string text)
    {
        throw new System.NotImplementedException();
    }
    public void top_tishi(string text, Color color)
    {
        throw new System.NotImplementedException();
    }
}

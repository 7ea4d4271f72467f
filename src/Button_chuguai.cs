using UnityEngine;

/// <summary>
/// Spawn button (出怪).
/// </summary>
public class Button_chuguai : MonoBehaviour
{
    public void button_true(bool open)
    {
        throw new System.NotImplementedException();
    }
}

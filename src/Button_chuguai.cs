using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Spawn button (出怪); sits on the object of its Button.
/// </summary>
public class Button_chuguai : MonoBehaviour
{
    public void button_true(bool open)
    {
        GetComponent<Button>().interactable = open;
    }
}

using UnityEngine;

/// <summary>
/// Next wave / start button.
/// </summary>
public class BUTTON_nextbo : MonoBehaviour
{
    public void button_start()
    {
        throw new System.NotImplementedException();
    }
}

using UnityEngine;

/// <summary>
/// Start button: starts the waves.
/// </summary>
public class BUTTON_nextbo : MonoBehaviour
{
    public void button_start()
    {
        GameData.gamedata.gamechuguai.game_start = true;
    }
}

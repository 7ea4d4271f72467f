using UnityEngine;

/// <summary>
/// Floating 3D text: shows the text in its TextMesh, in the colour given, and is put away after a
/// second, as Guai_DIE does with its text. It rises with the money_text beside it.
/// </summary>
public class up_3dtext : MonoBehaviour
{
    float die_time;

    public void NEW(string text, Color color)
    {
        TextMesh mesh = GetComponent<TextMesh>();
        mesh.text = text;
        mesh.color = color;
        die_time = Time.time + 1f;
    }
    void FixedUpdate()
    {
        if (die_time < Time.time)
        {
            GameData.gamedata.shan_GameObject(gameObject);
        }
    }
}

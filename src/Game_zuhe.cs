using UnityEngine;

/// <summary>
/// Combination (组合) manager. GameData only holds it.
/// </summary>
public class Game_zuhe : MonoBehaviour
{
}

using UnityEngine;

/// <summary>
/// Combination (组合) manager.
/// </summary>
public class Game_zuhe : MonoBehaviour
{
}

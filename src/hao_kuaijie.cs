using UnityEngine;

/// <summary>
/// Shortcut bar (快捷键) for active skills.
/// </summary>
public class hao_kuaijie : MonoBehaviour
{
}

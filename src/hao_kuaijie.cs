using UnityEngine;

/// <summary>
/// Shortcut bar (快捷键) for active skills; GameData.hao_kuaijie_ shows it while hao_kjj has entries.
/// </summary>
public class hao_kuaijie : MonoBehaviour
{
}

using UnityEngine;

/// <summary>
/// Effect (特效) that follows a monster and goes back to the pool when the monster is gone.
/// </summary>
public class texiao : MonoBehaviour
{
    public GameObject guai;

    public void NEW(GameObject target)
    {
        guai = target;
        transform.position = guai.transform.position;
    }
    void LateUpdate()
    {
        // Nothing to follow yet; a monster that was destroyed, or only deactivated, ends the effect.
        if ((object)guai == null)
        {
            return;
        }
        if (guai == null || !guai.activeInHierarchy)
        {
            guai = null;
            GameData.gamedata.shan_GameObject(gameObject);
            return;
        }
        gensui();
    }
    /// <summary>
    /// 跟随: the effect stands where the monster stands.
    /// </summary>
    protected virtual void gensui()
    {
        transform.position = guai.transform.position;
    }
}

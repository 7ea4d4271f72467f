/*
 * Applies the serialized TaData's xiaoguo effect through JINENG to each layer-9 object this
 * object's particles hit.
 */
using UnityEngine;

public class Penshe : MonoBehaviour
{
    [SerializeField]
    private TaData tadata;
    private void Start()
    {
    }

    private void Update()
    {
    }
    void OnParticleCollision(GameObject other)
    {
        if (other.layer != 9)
        {
            return;
        }
        GameData.gamedata.JINENG.xiaoguo(tadata.xiaoguo_no, tadata, other.GetComponent<GuaiData>(), null);
    }

}

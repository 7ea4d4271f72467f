using UnityEngine;

/// <summary>
/// Building (建筑) carrying foundations.
/// </summary>
public class JianZhu : MonoBehaviour
{
    public YinQin yinqin;
    public DIJI[] get_diji { get { throw new System.NotImplementedException(); } }
    public void pp()
    {
        throw new System.NotImplementedException();
    }
}

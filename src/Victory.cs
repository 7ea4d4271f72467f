using System;

/// <summary>
/// One mission (任务) of a level.
/// </summary>
[Serializable]
public class Victory
{
    public int RenWu;
    public int Bo;
    public string RenWu_miaoshu;
    public bool IS_wancheng;
}

using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One buff slot of the upgrade panel.
/// </summary>
[Serializable]
public class BUFF_UI
{
    public GameObject buff;
    public Image tu;
    public Text text;
}

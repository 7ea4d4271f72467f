using System;
using UnityEngine;

/// <summary>
/// Stores objects as XML text in PlayerPrefs and reads them back.
/// </summary>
public static class IOHelper
{
    public static void SetData(string key, object data)
    {
        throw new System.NotImplementedException();
    }
    public static object GetData(string key, Type type)
    {
        throw new System.NotImplementedException();
    }
    public static object yz_save(string text, Type type)
    {
        throw new System.NotImplementedException();
    }
}

using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Stores objects as XML text in PlayerPrefs and reads them back.
/// </summary>
public static class IOHelper
{
    public static void SetData(string key, object data)
    {
        StringWriter writer = new StringWriter();
        new XmlSerializer(data.GetType()).Serialize(writer, data);
        PlayerPrefs.SetString(key, writer.ToString());
    }
    /// <summary>
    /// The object stored under key, or null when there is none.
    /// </summary>
    public static object GetData(string key, Type type)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return null;
        }
        return yz_save(PlayerPrefs.GetString(key), type);
    }
    /// <summary>
    /// Reads a save text (验证): the object, or null when the text is not a save of that type.
    /// </summary>
    public static object yz_save(string text, Type type)
    {
        try
        {
            return new XmlSerializer(type).Deserialize(new StringReader(text));
        }
        catch (Exception)
        {
            return null;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using Intel.DSA.CommonCore.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Intel.DSA.CommonCore.Controllers.FileSource
{
  public class SettingsFromFile : ISettingsSource
  {
    private Dictionary<string, object> _settingsDictionary;
    
    /// <summary>
    /// Must run before any read or save, because until then the dictionary is null. Each call
    /// replaces every setting held in memory; nothing in this class writes settings back to a file.
    /// </summary>
    public void LoadSettings(string directory, string filename = "settings.json")
    {
      string path = Path.Combine(directory, filename);
      if (!File.Exists(path))
      {
        throw new FileNotFoundException();
      }

      string fileContents = File.ReadAllText(path);

      _settingsDictionary = ParseSettings(fileContents);
    }

    public int? ReadIntSetting(string settingName)
    {
      return ReadSetting<int?>(settingName);
    }

    public string ReadStringSetting(string settingName)
    {
      return ReadSetting<string>(settingName);
    }

    public bool? ReadBoolSetting(string settingName)
    {
      return ReadSetting<bool?>(settingName);
    }

    public DateTime? ReadDateTimeSetting(string settingName)
    {
      return ReadSetting<DateTime?>(settingName);
    }

    /// <summary>
    /// A flag is set if a setting with that name exists.
    /// </summary>
    public bool ReadFlag(string settingName)
    {
      // True whenever the key exists, whatever its value, so a setting saved as bool false still
      // reads as a set flag.
      return _settingsDictionary.ContainsKey(settingName);
    }

    public void SaveIntSetting(string settingName, int value)
    {
      _settingsDictionary[settingName] = value;
    }

    public void SaveStringSetting(string settingName, string value)
    {
      _settingsDictionary[settingName] = value;
    }

    public void SaveBoolSetting(string settingName, bool value)
    {
      _settingsDictionary[settingName] = value;
    }

    public void SaveDateTimeSetting(string settingName, DateTime value)
    {
      _settingsDictionary[settingName] = value;
    }

    /// <summary>
    /// A flag can be true or false, but false deletes the setting rather than setting it to false.
    /// </summary>
    public void SaveFlagSetting(string settingName, bool value)
    {
      if (value)
      {
        // Stored as the string "True", so ReadBoolSetting on a flag throws because the stored
        // value is not a bool.
        _settingsDictionary[settingName] = value.ToString();
      }
      else
      {
        _settingsDictionary.Remove(settingName);
      }
    }

    private T ReadSetting<T>(string settingName)
    {
      if (!_settingsDictionary.ContainsKey(settingName))
      {
        // Missing and null settings both return default, so callers cannot tell them apart.
        return default;
      }

      // JSON nulls are never loaded by ParseSettings, so only a null saved through
      // SaveStringSetting reaches this check.
      if (_settingsDictionary[settingName] == null)
      {
        return default;
      }

      // The stored type must match exactly; reading an int setting as a DateTime, for example,
      // throws.
      if (_settingsDictionary[settingName] is T returnValue)
      {
        return returnValue;
      }

      throw new Exception();
    }

    private Dictionary<string, object> ParseSettings(string json)
    {
      var returnDictionary = new Dictionary<string, object>();
      var jsonObject = JsonConvert.DeserializeObject<JObject>(json);
      
      foreach (JProperty node in jsonObject.Properties())
      {
        string settingName = node.Name;
        
        // Tokens of other types, such as floats, arrays, objects and nulls, are skipped and read
        // back as missing.
        switch (node.Value.Type)
        {
          case JTokenType.String:
            returnDictionary.Add(settingName, node.Value.ToObject<String>());
            break;
          case JTokenType.Boolean:
            returnDictionary.Add(settingName, node.Value.ToObject<bool>());
            break;
          case JTokenType.Integer:
            returnDictionary.Add(settingName, node.Value.ToObject<int>());
            break;
          // Date tokens arise only when Json.NET's date parsing has already turned a date-like
          // string into a date.
          case JTokenType.Date:
            returnDictionary.Add(settingName, node.Value.ToObject<DateTime>());
            break;
        }
      }

      return returnDictionary;
    }
  }
}

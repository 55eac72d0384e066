using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Interfaces;
using Microsoft.Win32;
using System;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    public class SettingsSourceController : ISettingsSource
    {

        /// <summary>
        /// Read a integer from a global setting
        /// </summary>
        /// <returns>null if value doesn't exist</returns>
        public int? ReadIntSetting(string settingName)
        {
            string settingAsString = Global.Registry.GetStringValue(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, settingName);
            if (settingAsString == null)
            {
                return (null);
            }

            if (int.TryParse(settingAsString, out int settingAsInt))
            {
                return (settingAsInt);
            }

            // A value that exists but does not parse throws rather than returning null, so callers
            // can tell corrupt data from a missing setting.
            throw new ArgumentOutOfRangeException("Failed to parse an int from " + settingAsString);
        }

        /// <summary>
        /// Read a string from a global setting
        /// </summary>
        /// <returns>null if this value doesn't exist</returns>
        public string ReadStringSetting(string settingName)
        {
            return (Global.Registry.GetStringValue(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, settingName));
        }

        /// <summary>
        /// Read a bool from a global setting
        /// </summary>
        /// <returns>null if this value doesn't exist</returns>
        public bool? ReadBoolSetting(string settingName)
        {
            string settingAsString = Global.Registry.GetStringValue(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, settingName);
            if (settingAsString == null)
            {
                return (null);
            }

            // bool.ToString writes "True" or "False", and TryParse accepts these
            // case-insensitively.
            if (bool.TryParse(settingAsString, out bool settingAsBool))
            {
                return (settingAsBool);
            }

            throw new ArgumentOutOfRangeException("Failed to parse a bool from " + settingAsString);
        }

        public DateTime? ReadDateTimeSetting(string settingName)
        {
            string settingAsString = Global.Registry.GetStringValue(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, settingName);
            if (settingAsString == null)
            {
                return (null);
            }

            // Dates are stored as DateTime.Ticks, counts of 100-nanosecond steps since 0001-01-01.
            // For example, 10000000 is one second past that point. Kind is not stored, so a
            // read-back value is always DateTimeKind.Unspecified.
            if (long.TryParse(settingAsString, out long settingAsTicks))
            {
                // Throws ArgumentOutOfRangeException for tick counts below zero or above
                // DateTime.MaxValue.Ticks.
                return new DateTime(settingAsTicks);
            }

            throw new ArgumentOutOfRangeException("Failed to parse a DateTime from " + settingAsString);
        }

        /// <summary>
        /// Read a flag from a global setting. A flag is set if a string value with that name exists.
        /// </summary>
        /// <returns>Whether the flag is true</returns>
        public bool ReadFlag(string settingName)
        {
            object value = null;
            // True whenever a string value with this name exists, whatever its content, so a
            // stored "False" still reads as set. SaveFlagSetting keeps that consistent by deleting
            // the value for false.
            return Global.Registry.DoesValueExist(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, settingName, RegistryValueKind.String, out value);
        }

        /// <summary>
        /// Save the value as a int to Global setting
        /// </summary>
        public void SaveIntSetting(string settingName, int value)
        {
            SetSettingValue(settingName, value.ToString());
        }

        /// <summary>
        /// Save the value as a string to Global setting
        /// </summary>
        public void SaveStringSetting(string settingName, string value)
        {
            SetSettingValue(settingName, value);
        }

        /// <summary>
        /// Save the value as a bool to Global setting
        /// </summary>
        public void SaveBoolSetting(string settingName, bool value)
        {
            SetSettingValue(settingName, value.ToString());
        }

        /// <summary>
        /// Save the value as a DateTime to Global setting
        /// </summary>
        public void SaveDateTimeSetting(string settingName, DateTime value)
        {
            SetSettingValue(settingName, value.Ticks.ToString());
        }

        /// <summary>
        /// Saves a flag setting for Global IDSA. A flag can be true or false, but false deletes the setting rather than setting it to false.
        /// </summary>
        public void SaveFlagSetting(string settingName, bool value)
        {
            // Only true is written. False removes the value, because ReadFlag tests existence and
            // would read any stored string as set.
            if(value)
            {
                SetSettingValue(settingName, value.ToString());
            }
            else
            {
                Global.Registry.DeleteValue(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, settingName);
            }
        }

        /// <summary>
        /// Sets a setting key to the specified value, creating the key if it does not exist.
        /// </summary>
        private static void SetSettingValue(string settingName, string value)
        {
            // Arguments are checked before the key is created, so bad input leaves the registry
            // untouched.
            if (settingName == null)
            {
                throw (new ArgumentNullException("settingName"));
            }
            if (value == null)
            {
                throw (new ArgumentNullException("value"));
            }

            /*  Make sure our key exists    */
            Global.Registry.CreateKeyIfNotExist(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY);

            Global.Registry.SetStringValue(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, settingName, value);
        }
    }
}

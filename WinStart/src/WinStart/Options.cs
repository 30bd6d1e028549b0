/*
 * Reads and writes per-user settings under one registry key in HKEY_CURRENT_USER. The only setting
 * mapped to a value name is the culture code, stored as "Language". When no language has been
 * stored, GetSetting picks one from a fixed list of three cultures, falling back to en-GB. It
 * saves that choice through SetSetting, which also switches the current thread's UI culture and
 * FileManager to it. Registry errors are swallowed, so a failed read returns null.
 */
namespace WinStart
{
    using Microsoft.Win32;
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    public class Options
    {
        /// <summary>
        /// Builds a new array on every access. The order matters because a later match in the loops
        /// of GetSetting overwrites an earlier one.
        /// </summary>
        private static CultureInfo[] LanguageCultureList
        {
            get
            {
                return new CultureInfo[] { new CultureInfo("en-GB"), new CultureInfo("zh-CN"), new CultureInfo("fr-FR") };
            }
        }

        private static string regKeyPath = @"Software\WinStart\Settings";

        public static string GetSetting(WinStartSetting setting)
        {
            RegistryKey key = null;
            string cultureName = null;
            string settingValue = null;
            string keyName = GetKeyName(setting);
            try
            {
                // CreateSubKey opens the key, or creates it if absent, so a read does not fail
                // when the key is missing.
                key = Registry.CurrentUser.CreateSubKey(regKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (key.GetValue(keyName) != null)
                {
                    settingValue = key.GetValue(keyName).ToString();
                }
                else if (setting == WinStartSetting.CultureCode)
                {
                    cultureName = null;
                    foreach (CultureInfo culture in LanguageCultureList)
                    {
                        if (culture == CultureInfo.InstalledUICulture)
                        {
                            cultureName = culture.Name;
                        }
                    }
                    if (cultureName == null)
                    {
                        // Falls back to matching on language alone. For example, an installed UI
                        // culture of fr-CA has "fr" and selects fr-FR.
                        foreach (CultureInfo culture in LanguageCultureList)
                        {
                            if (culture.TwoLetterISOLanguageName == CultureInfo.InstalledUICulture.TwoLetterISOLanguageName)
                            {
                                cultureName = culture.Name;
                            }
                        }
                    }
                    if (cultureName == null)
                    {
                        cultureName = "en-GB";
                    }
                    // Storing the choice also applies it, so the next call finds the stored value
                    // and skips this detection.
                    SetSetting(WinStartSetting.CultureCode, cultureName);
                    settingValue = cultureName;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
            return settingValue;
        }

        /// <summary>
        /// For the culture code, the thread UI culture and FileManager are updated before the value
        /// is written. An invalid culture name shows a message, but the value is still stored.
        /// </summary>
        public static void SetSetting(WinStartSetting setting, string value)
        {
            string keyName = null;
            RegistryKey key = null;
            if (setting == WinStartSetting.CultureCode)
            {
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(value);
                    FileManager.SetUICulture(Thread.CurrentThread.CurrentUICulture);
                }
                catch (Exception)
                {
                    MessageBox.Show("Failed to set language");
                }
            }
            keyName = GetKeyName(setting);
            try
            {
                key = Registry.CurrentUser.CreateSubKey(regKeyPath);
                key.SetValue(keyName, value);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
        }

        /// <summary>
        /// Settings other than CultureCode map to null.
        /// </summary>
        public static string GetKeyName(WinStartSetting setting)
        {
            string keyName = null;
            if (setting == WinStartSetting.CultureCode)
            {
                keyName = "Language";
            }
            return keyName;
        }
    }
}

namespace WinStart
{
    using Microsoft.Win32;
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Per-user settings stored under HKCU\Software\WinStart\Settings. Currently only the UI
    /// language.
    /// </summary>
    public class Options
    {
        /// <summary>
        /// A new array is built on each get, so the loops below create new culture objects every
        /// time.
        /// </summary>
        private static CultureInfo[] LanguageCultureList
        {
            get
            {
                CultureInfo[] cultureArray = null;
                CultureInfo[] cultureArray2 = null;
                cultureArray = new CultureInfo[] { new CultureInfo("en-GB"), new CultureInfo("zh-CN"), new CultureInfo("fr-FR") };
                cultureArray2 = cultureArray;
                return cultureArray2;
            }
        }

        private static string regKeyPath = @"Software\WinStart\Settings";

        /// <summary>
        /// Returns the stored value, or null when it is missing and the setting is not CultureCode,
        /// or when any registry error occurs, since errors are swallowed. A missing culture is
        /// chosen, applied and saved as a side effect of this read.
        /// </summary>
        public static string GetSetting(WinStartSetting setting)
        {
            RegistryKey key = null;
            string str_culturename = null;
            string str_settingvalue = null;
            string keyName = GetKeyName(setting);
            try
            {
                // Opening with CreateSubKey makes the key on first run instead of failing, which
                // lets the read succeed on a fresh profile.
                key = Registry.CurrentUser.CreateSubKey(regKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (key.GetValue(keyName) != null)
                {
                    str_settingvalue = key.GetValue(keyName).ToString();
                }
                else if (setting == WinStartSetting.CultureCode)
                {
                    str_culturename = null;
                    foreach (CultureInfo info2 in LanguageCultureList)
                    {
                        // Equality compares culture names. When no exact match is found, the
                        // second loop matches on language only, e.g. "fr-CA" gives "fr-FR". The
                        // last match wins, and "en-GB" is used when nothing matches.
                        if (info2 == CultureInfo.InstalledUICulture)
                        {
                            str_culturename = info2.Name;
                        }
                    }
                    if (str_culturename == null)
                    {
                        foreach (CultureInfo info in LanguageCultureList)
                        {
                            if (info.TwoLetterISOLanguageName == CultureInfo.InstalledUICulture.TwoLetterISOLanguageName)
                            {
                                str_culturename = info.Name;
                            }
                        }
                    }
                    if (str_culturename == null)
                    {
                        str_culturename = "en-GB";
                    }
                    SetSetting(WinStartSetting.CultureCode, str_culturename);
                    str_settingvalue = str_culturename;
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
            return str_settingvalue;
        }

        /// <summary>
        /// Changing the culture applies it to the calling thread and to FileManager before it is
        /// saved. A bad culture name shows a message but is still written, so later reads return it
        /// again.
        /// </summary>
        public static void SetSetting(WinStartSetting setting, string value)
        {
            string str_keyname = null;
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
            str_keyname = GetKeyName(setting);
            try
            {
                key = Registry.CurrentUser.CreateSubKey(regKeyPath);
                key.SetValue(str_keyname, value);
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
        /// Returns null for any setting other than CultureCode; SetValue with a null name writes
        /// the key's default value.
        /// </summary>
        public static string GetKeyName(WinStartSetting setting)
        {
            string str_result = null;
            if (setting == WinStartSetting.CultureCode)
            {
                str_result = "Language";
            }
            return str_result;
        }
    }
}

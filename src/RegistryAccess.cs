using Microsoft.Win32;
using System;


namespace PHotKeySwitch
{
    /// <summary>
    /// All settings live as values under one key in the current user's hive, so each Windows user
    /// keeps separate settings.
    /// </summary>
    static class RegistryAccess
    {
        private static string keypath = @"SOFTWARE\PhotkeySwitch";

        public static void checkKeySetExist()
        {
            // Seeds defaults only when the key is missing, so existing settings are never reset; a
            // key without some values is left as it is.
            if (Registry.CurrentUser.OpenSubKey(keypath) == null)
            {
                RegistryKey myKey = Registry.CurrentUser.CreateSubKey(keypath);
                myKey.SetValue("F11Mode", "0");
                myKey.SetValue("F12Mode", "0");
                myKey.SetValue("U1Path", "");
                myKey.SetValue("U2Path", "");
                myKey.SetValue("First", "1");
            }
        }

        public static string getMSKey(string keyname)
        {
            using (RegistryKey myKey = Registry.CurrentUser.OpenSubKey(keypath))
                if (myKey != null)
                {
                    try
                    {
                        // A missing value makes GetValue return null, and ToString then throws, so
                        // absent values come back as an empty string.
                        return myKey.GetValue(keyname).ToString();
                    }
                    catch (Exception)
                    {
                        return "";
                    }
                } else
                {
                    return "";
                }
        }

        public static bool setMSKey(string keyname, string keyvalue)
        {
            try
            {
                // CreateSubKey opens the key if it exists and creates it otherwise, so writing
                // works even before checkKeySetExist has run.
                using (RegistryKey myKey = Registry.CurrentUser.CreateSubKey(keypath))
                    myKey.SetValue(keyname, keyvalue);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool setMSKeyD(string keyname, int keyvalue)
        {
            try
            {
                using (RegistryKey myKey = Registry.CurrentUser.CreateSubKey(keypath))
                    // Stored as a DWORD, unlike setMSKey which always stores strings.
                    myKey.SetValue(keyname, keyvalue, RegistryValueKind.DWord);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void saveAllKeys(int F11Mode, int F12Mode, string U1Path, string U2Path){
            RegistryAccess.setMSKey("F11Mode", F11Mode.ToString());
            RegistryAccess.setMSKey("F12Mode", F12Mode.ToString());
            // A program path is written only for mode 1, so other modes keep the previously saved
            // path.
            if (F11Mode == 1)
                RegistryAccess.setMSKey("U1Path", U1Path);
            if (F12Mode == 1)
                RegistryAccess.setMSKey("U2Path", U2Path);
        }
    }
}

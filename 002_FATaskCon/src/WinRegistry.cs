/*
 * Reads, writes and deletes named values under one subkey of HKEY_LOCAL_MACHINE, the one held in
 * rKeyName, which KeyName can change for later calls. Each method opens the key for its one
 * operation and closes it again. String values and string-array values go through separate
 * methods. GetRegistryEx first passes the value through CheckRegistry, which can rewrite a plain
 * string as an empty array. Every exception is rethrown to the caller.
 */
using System;
using Microsoft.Win32;

namespace FATaskCon
{
    public class WinRegistry
    {
        private string rKeyName = @"Software\\FATask\\";
        public WinRegistry()
        {
        }

        public string KeyName
        {
            get { return rKeyName; }
            set { rKeyName = value; }
        }

        public void SetRegistry(string rGetValueName, string Value)
        {
            try
            {
                // CreateSubKey opens the key for writing and creates it when absent. SetValue
                // replaces any existing value of that name, whatever its kind.
                RegistryKey reg = Registry.LocalMachine.CreateSubKey(KeyName);
                reg.SetValue(rGetValueName, Value, RegistryValueKind.String);
                reg.Close();
            }
            catch
            {
                throw;
            }
        }

        public void SetRegistryEx(string rGetValueName, string[] Values)
        {
            try
            {
                RegistryKey reg = Registry.LocalMachine.CreateSubKey(KeyName);
                // The value is stored as REG_MULTI_SZ, so GetRegistryEx reads it back as a string
                // array.
                reg.SetValue(rGetValueName, Values, RegistryValueKind.MultiString);
                reg.Close();
            }
            catch
            {
                throw;
            }
        }

        public string GetRegistry(string rGetValueName)
        {
            string str = null;
            try
            {
                // A missing key gives null; a value of another type makes the string cast throw,
                // and the key is closed on the way out all the same.
                using RegistryKey reg = Registry.LocalMachine.OpenSubKey(rKeyName);
                if (reg == null) return null;
                str = (string)reg.GetValue(rGetValueName);
                reg.Close();
                return str;
            }
            catch
            {
                throw;
            }
        }

        public string[] GetRegistryEx(string rGetValueName)
        {
            string[] str = null;
            try
            {

                bool bl = false;
                // A missing key gives null here. Otherwise CheckRegistry may first turn a REG_SZ
                // value into an empty REG_MULTI_SZ, so the cast below then returns an empty array.
                bl = CheckRegistry(rGetValueName);
                if (!bl)
                {
                    return null;
                }

                using RegistryKey reg = Registry.LocalMachine.OpenSubKey(KeyName);
                str = (string[])reg.GetValue(rGetValueName);
                reg.Close();
                return str;
            }
            catch
            {
                throw;
            }
        }

        public bool CheckRegistry(string rGetValueName)
        {
            try
            {
                // The key is opened for writing even for the check, because a string value may be
                // replaced below.
                RegistryKey reg = Registry.LocalMachine.OpenSubKey(KeyName, true);
                if (reg == null) return false;

                // A missing value yields the default 2, a boxed int. Its type matches neither
                // branch, so the method returns true, and the cast in GetRegistryEx then gives
                // null.
                Object obj = reg.GetValue(rGetValueName, 2);
                reg.Close();

                Type RT = obj.GetType();

                //値の種類がREG_SZ（文字列）だったら、REG_MULTI_SZ（文字列配列）に変更する
                if (RT.ToString() == "System.String")
                {
                    // A REG_SZ value is deleted and recreated as an empty REG_MULTI_SZ, so its old
                    // text is gone and later reads return an empty array.
                    RegistryKey reg2 = Registry.LocalMachine.OpenSubKey(KeyName, true);
                    reg2.DeleteValue(rGetValueName,false);
                    reg2.Close();

                    string[] _str = new string[0];

                    RegistryKey reg3 = Registry.LocalMachine.CreateSubKey(KeyName);
                    reg3.SetValue(rGetValueName, _str, RegistryValueKind.MultiString);
                    reg3.Close();

                    return true;
                }
                else if (RT.ToString() == "REG_MULTI_SZ")
                {
                    return true;
                }

                return true;
            }
            catch
            {
                throw;
            }
        }

        public bool DeleteRegistry(string rGetValueName)
        {
            try
            {
                RegistryKey reg = Registry.LocalMachine.OpenSubKey(KeyName, true);
                if (reg == null) return false;
                // The one-argument DeleteValue throws when the value does not exist, so a false
                // result means only that the key itself is absent.
                reg.DeleteValue(rGetValueName);
                reg.Close();
                return true;
            }
            catch
            {
                throw;
            }
        }
    }
}

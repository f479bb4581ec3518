/*
 * Reads and changes the appSettings and connectionStrings sections of the program's own
 * configuration file through System.Configuration. Writes open the exe's configuration, change it,
 * save only the modified parts and refresh the section, so later reads through
 * ConfigurationManager see the new values. Reads go through ConfigurationManager directly.
 * Failures come back as false or null instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace TelmeTec.AppConfig
{
    class cls_AppConfig
    {
        public class AppSettings
        {
            public AppSettings()
            {
            }

            /// <summary>
            /// The setting goes into the configuration file beside the executable, so writing there
            /// must be allowed, and any failure gives false.
            /// </summary>
            public bool Add(string this_Key, string this_Value)
            {
                try
                {
                    Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    configFile.AppSettings.Settings.Add(this_Key, this_Value);
                    configFile.Save(ConfigurationSaveMode.Modified);
                    // Without this refresh, ConfigurationManager.AppSettings would keep serving
                    // the section as first loaded.
                    ConfigurationManager.RefreshSection("appSettings");

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            public string Read(string this_Key)
            {
                try
                {
                    // A key that isn't there gives null.
                    return ConfigurationManager.AppSettings[this_Key];
                }
                catch (Exception)
                {
                    return null;
                }
            }

            public bool Delete(string this_Key)
            {
                try
                {
                    Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    configFile.AppSettings.Settings.Remove(this_Key);
                    configFile.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// With no key, tells whether the section holds any key at all. With a key, the lookup
            /// ignores case.
            /// </summary>
            public bool HasKey(string this_Key = null)
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(this_Key))
                    {
                        return (ConfigurationManager.AppSettings.HasKeys());
                    }
                    else
                    {
                        List<string> staLstKeys = ConfigurationManager.AppSettings.AllKeys.ToList();
                        return staLstKeys.Contains(this_Key, StringComparer.OrdinalIgnoreCase);
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }

            public IList<string> AllKeys()
            {
                try
                {
                    return ConfigurationManager.AppSettings.AllKeys.ToList();
                }
                catch (Exception)
                {
                    return null;
                }
            }

            /// <summary>
            /// Copies every key with its value, and gives null when reading fails.
            /// </summary>
            public Dictionary<string, string> AllKeysValues()
            {
                try
                {
                    Dictionary<string, string> sReturn = new Dictionary<string, string>();

                    foreach (string sXkey in ConfigurationManager.AppSettings)
                    {
                        sReturn.Add(sXkey, ConfigurationManager.AppSettings[sXkey]);
                    }

                    return sReturn;

                }
                catch (Exception)
                {
                    return null;
                }
            }

        } // class AppSettings

        public class ConnectionString
        {
            public ConnectionString()
            {
            }

            public bool Add(string this_Name, string this_Connection, string this_Provider)
            {
                try
                {
                    ConnectionStringSettings addCnStr = new ConnectionStringSettings(this_Name, this_Connection, this_Provider);
                    // The runtime ConnectionStrings collection is read-only: the entry is added to
                    // the config file, then the section is read again.
                    Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    configFile.ConnectionStrings.ConnectionStrings.Add(addCnStr);
                    configFile.Save(ConfigurationSaveMode.Modified);
                    // Refreshing makes the new entry visible to
                    // ConfigurationManager.ConnectionStrings in this process.
                    ConfigurationManager.RefreshSection("connectionStrings");

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// On success both outs hold the entry's values. An unknown name gives a null entry,
            /// and reading its property throws, so false is returned with both outs null.
            /// </summary>
            public bool Read(string this_Name, out string this_Connection, out string this_Provider)
            {
                this_Connection = null;
                this_Provider = null;

                try
                {
                    ConnectionStringSettings cnStr = ConfigurationManager.ConnectionStrings[this_Name];
                    this_Connection = cnStr.ConnectionString;
                    this_Provider = cnStr.ProviderName;

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        } // class ConnectionString

    } // cls

} // namespace

/*
 * Loads both configuration files from the application base directory at construction.
 * userSettings.config is deserialized into UserSettings and appSettings.config into AppSettings,
 * both with XmlSerializer.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Dominio.Base.Configuracoes
{
    public class ConfiguracaoDaAplicacao
    {
        /// <summary>
        /// A missing file throws FileNotFoundException, and XML that does not match the type throws
        /// InvalidOperationException. Either way the exception leaves the constructor, so no
        /// instance is created without both settings.
        /// </summary>
        public ConfiguracaoDaAplicacao()
        {
            var XmlUserSetting = new XmlSerializer(typeof(UserSettings));
            using (var ReaderUserSetting = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "userSettings.config")))
            {
                UserSettings = (UserSettings)XmlUserSetting.Deserialize(ReaderUserSetting);
            }

            var XmlAppSetting = new XmlSerializer(typeof(AppSettings));
            using (var ReaderAppSetting = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appSettings.config")))
            {
                AppSettings = (AppSettings)XmlAppSetting.Deserialize(ReaderAppSetting);
            }
        }

        public AppSettings AppSettings { get; set; }
        public UserSettings UserSettings { get; set; }
    }

}

/*
 * Models the remote calculation server settings as nested configuration and appSettings objects,
 * and compares two such models.
 */
using System;

namespace Alledor.Utils.Base.Entidades
{
    public class SettingsServidorCalculoFA : IEquatable<SettingsServidorCalculoFA>
    {
        /// <summary>
        /// The property and its type share the name configuration; C# resolves each use from
        /// context.
        /// </summary>
        public configuration configuration { get; set; }

        /// <summary>
        /// Fills every setting with an empty string, so no field starts null and two freshly built
        /// instances compare equal.
        /// </summary>
        public SettingsServidorCalculoFA()
        {
            configuration = new configuration();
            configuration.appSettings = new appSettings();
            configuration.appSettings.CalculoFARemotoPorta = String.Empty;
            configuration.appSettings.CalculoFARemotoDirLog = String.Empty;
            configuration.appSettings.CalculoFATipoDeConexao = String.Empty;
            configuration.appSettings.CalculoFAGrupoDeAcesso = String.Empty;
            configuration.appSettings.CalculoFAGerarArquivosCalculo = String.Empty;
        }

        /// <summary>
        /// Explicit implementation, reachable only through an IEquatable reference. If both
        /// configurations are null the result is true, and if only one is null it is false. Next,
        /// if both appSettings are null the result is true; otherwise all five strings must match
        /// by ==. Expects a non-null other.
        /// </summary>
        bool IEquatable<SettingsServidorCalculoFA>.Equals(SettingsServidorCalculoFA other)
        {
            if (configuration == null && other.configuration == null)
            {
                return true;
            }

            return configuration != null && other.configuration != null &&
                   (((configuration.appSettings == null && other.configuration.appSettings == null) ||
                   (configuration.appSettings != null && other.configuration.appSettings != null &&
                    configuration.appSettings.CalculoFARemotoPorta == other.configuration.appSettings.CalculoFARemotoPorta &&
                    configuration.appSettings.CalculoFARemotoDirLog == other.configuration.appSettings.CalculoFARemotoDirLog &&
                    configuration.appSettings.CalculoFATipoDeConexao == other.configuration.appSettings.CalculoFATipoDeConexao &&
                    configuration.appSettings.CalculoFAGrupoDeAcesso == other.configuration.appSettings.CalculoFAGrupoDeAcesso &&
                    configuration.appSettings.CalculoFAGerarArquivosCalculo == other.configuration.appSettings.CalculoFAGerarArquivosCalculo)));
        }
    }
}

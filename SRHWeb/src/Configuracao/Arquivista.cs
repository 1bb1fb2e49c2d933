/*
 * Saves and loads the chosen site name, application names, portal colours and login theme as an
 * XML file. The file path comes from ConfiguracaoApp.ArquivoDeAplicacoes. SalvarConfiguracoes
 * serializes this instance. AbrirConfiguracoes reads a separate instance and copies its six
 * properties into this one. Errors are rethrown wrapped in a new Exception with a message and the
 * original as inner exception. The one exception to that is a missing file on open, which returns
 * false instead.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Alledor.Utils.Base.Entidades;

namespace SRHWeb.Configuracao
{
    [Serializable]
    public class Arquivista
    {
        public string WebSite { get; set; }
        public string Portal { get; set; }
        public string Solicitacoes { get; set; }
        public string Quiosque { get; set; }
        public CoresDoPortal CoresDoPortal { get; set; }
        public TemaDaPaginaDeLogin TemaLoginPortal { get; set; }

        public bool SalvarConfiguracoes()
        {
            string arqApps;
            try
            {
                var cfg = new ConfiguracaoApp();
                arqApps = cfg.ArquivoDeAplicacoes;

                // The old file is deleted first because FileMode.OpenOrCreate below does not
                // truncate. Without the delete, a shorter XML would leave stale trailing bytes
                // from the previous save and corrupt the document.
                if (File.Exists(arqApps))
                    File.Delete(arqApps);
            }
            catch (Exception e)
            {
                throw new Exception("Erro ao manipular o arquivo de aplicações web da Exemplo Sistemas.", e);
            }

            try
            {
                using (Stream stream = new FileStream(arqApps, FileMode.OpenOrCreate))
                {
                    var sz = new XmlSerializer(typeof(Arquivista));
                    sz.Serialize(stream, this);
                }

                return true;
            }
            catch (Exception e)
            {
                throw new Exception("Erro ao salvar as configurações de instalação do portal.", e);
            }
        }

        public bool AbrirConfiguracoes()
        {
            var cfg = new ConfiguracaoApp();
            string arqApps = cfg.ArquivoDeAplicacoes;

            if (string.IsNullOrEmpty(arqApps))
                throw new Exception("Arquivo de configurações não informado.");

            // A missing file is not an error: false tells the caller there are no saved settings
            // yet, and this instance is left unchanged.
            if (!File.Exists(arqApps))
                return false;

            try
            {
                Arquivista arquivista = null;

                using (Stream stream = new FileStream(arqApps, FileMode.Open))
                {
                    var sz = new XmlSerializer(typeof(Arquivista));
                    arquivista = (Arquivista)sz.Deserialize(stream);
                }

                // XmlSerializer returns a new object, so each property is copied across to make
                // the loaded values visible on the instance the caller holds.
                WebSite = arquivista.WebSite;
                Portal = arquivista.Portal;
                Solicitacoes = arquivista.Solicitacoes;
                Quiosque = arquivista.Quiosque;
                CoresDoPortal = arquivista.CoresDoPortal;
                TemaLoginPortal = arquivista.TemaLoginPortal;

                return true;
            }
            catch (Exception e)
            {
                throw new Exception("Erro ao abrir as configurações de instalação do portal.", e);
            }
        }
    }
}

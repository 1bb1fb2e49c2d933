/*
 * Stands in for Microsoft.Web.Administration.ServerManager (IIS configuration), which is not
 * served here. Only the members the tools call (Alledor.Utils.Gerenciador's GerenciadorDoIIS and
 * GerenciadorServicoInformacao). Instead of IIS's applicationHost.config it reads and writes a
 * small XML file of the same shape, named by the environment variable ARQUIVO_DO_IIS:
 *
 *   <configuration>
 *     <system.applicationHost>
 *       <applicationPools>
 *         <add name="SRH" managedRuntimeVersion="v4.0" enable32BitAppOnWin64="false" />
 *       </applicationPools>
 *       <sites>
 *         <site name="Default Web Site">
 *           <application path="/" applicationPool="SRH">
 *             <virtualDirectory path="/" physicalPath="/srv/www" />
 *           </application>
 *           <application path="/PortalRh" applicationPool="SRH">
 *             <virtualDirectory path="/" physicalPath="/srv/www/PortalRh" />
 *           </application>
 *           <bindings>
 *             <binding protocol="http" bindingInformation="*:80:" />
 *           </bindings>
 *         </site>
 *       </sites>
 *     </system.applicationHost>
 *     <system.webServer><security><authentication>
 *       <basicAuthentication overrideMode="Allow" />
 *     </authentication></security></system.webServer>
 *     <location path="Default Web Site/PortalRh">
 *       <system.webServer><security><authentication>
 *         <basicAuthentication enabled="false" />
 *       </authentication></security></system.webServer>
 *     </location>
 *   </configuration>
 *
 * Each ServerManager loads the file when it is built; changes reach the file on CommitChanges.
 * A missing variable or file makes the constructor throw, as a ServerManager does without IIS.
 */
using System;
using System.Xml;

namespace Microsoft.Web.Administration
{
    public sealed class ServerManager : IDisposable
    {
        private const string VariavelDoArquivo = "ARQUIVO_DO_IIS";

        private readonly string Arquivo;
        private readonly XmlDocument Documento;

        public ServerManager()
        {
            Arquivo = Environment.GetEnvironmentVariable(VariavelDoArquivo);
            if (string.IsNullOrEmpty(Arquivo))
                throw new InvalidOperationException(string.Format("A variável de ambiente {0} não indica o arquivo de configuração do IIS.", VariavelDoArquivo));
            Documento = new XmlDocument();
            Documento.Load(Arquivo);

            XmlElement host = Xml.Filho(Documento.DocumentElement, "system.applicationHost");
            Sites = new SiteCollection(Xml.Filho(host, "sites"));
            ApplicationPools = new ApplicationPoolCollection(Xml.Filho(host, "applicationPools"));
        }

        public SiteCollection Sites { get; private set; }

        public ApplicationPoolCollection ApplicationPools { get; private set; }

        public void CommitChanges()
        {
            Documento.Save(Arquivo);
        }

        public Configuration GetApplicationHostConfiguration()
        {
            return new Configuration(Documento.DocumentElement);
        }

        /// <summary>
        /// The sections of one application, kept under &lt;location path="site/app"&gt;; the element
        /// is added when the application has none yet.
        /// </summary>
        public Configuration GetWebConfiguration(string siteName, string virtualPath)
        {
            string caminho = string.Format("{0}/{1}", siteName, virtualPath.TrimStart('/')).TrimEnd('/');
            foreach (XmlNode no in Documento.DocumentElement.ChildNodes)
            {
                var local = no as XmlElement;
                if (local != null && local.Name == "location" && local.GetAttribute("path") == caminho)
                    return new Configuration(local);
            }
            XmlElement novo = Documento.CreateElement("location");
            novo.SetAttribute("path", caminho);
            Documento.DocumentElement.AppendChild(novo);
            return new Configuration(novo);
        }

        public void Dispose()
        {
        }
    }
}

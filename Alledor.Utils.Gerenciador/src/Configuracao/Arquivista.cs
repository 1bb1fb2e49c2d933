/*
 * Holds the service type, IIS site name and IIS application name, and persists them as XML in the
 * file named by ArquivoDeAplicacoes. SalvarConfiguracoes writes this instance, AbrirConfiguracoes
 * copies the stored values back into it, and RemoverConfiguracoes deletes the file. Each method
 * finds the path afresh through a new ArquivoDeConfiguracaoDaAplicacao.
 */
namespace Alledor.Utils.Gerenciador.Configuracao
{
    [System.Serializable()]
    public class Arquivista
    {
        /// <summary>
        /// Defini se a instalação será feita para o serviço do Windows ou IIS.
        /// </summary>
        public Utils.Gerenciador.Enumeradores.TipoDeServicoDoeSocial TipoDeServico { get; set; }
        /// <summary>
        /// Define o nome do serviço do IIS que será instalado.
        /// </summary>
        public string NomeDoSite { get; set; }
        /// <summary>
        /// Define em qual aplicação do IIS o serviço do e-Social será instalado.
        /// </summary>
        public string NomeDaAplicacao { get; set; }

        /// <summary>
        /// Salva as propriedades desta classe em um arquivo xml.
        /// </summary>
        public bool SalvarConfiguracoes()
        {
            // Declared outside the first try so that the path found there is reused for writing.
            string Caminho;

            try
            {
                Utils.Gerenciador.Configuracao.ArquivoDeConfiguracaoDaAplicacao config = new ArquivoDeConfiguracaoDaAplicacao();
                Caminho = config.ArquivoDeAplicacoes;

                // The old file is deleted because OpenOrCreate does not truncate. Writing shorter
                // XML over a longer file would otherwise leave trailing bytes that break the next
                // read.
                if (System.IO.File.Exists(Caminho))
                {
                    System.IO.File.Delete(Caminho);
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Erro ao manipular o arquivo de aplicações da Alledor.", ex);
            }

            try
            {
                using (System.IO.Stream stream = new System.IO.FileStream(Caminho, System.IO.FileMode.OpenOrCreate))
                {
                    // XmlSerializer writes the public read-write properties, so the enum is stored
                    // by member name, for example ServicoDoIIS.
                    var mSerializer = new System.Xml.Serialization.XmlSerializer(typeof(Arquivista));
                    mSerializer.Serialize(stream, this);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Erro ao salvar as configurações de instalação do Serviço do eSocial.", ex);
            }
        }

        /// <summary>
        /// Realiza a leitura do arquvo que armazena os dados sobre a instalação do serviço.
        /// </summary>
        /// <param name="GerarErroDeArquivoNaoEncontrado">Caso true gera erro em caso de arquivo não encontrado. Caso false apenas retorna a funcao como false em caso de arquivo não encontrado(Utilizado no caso de desinstalação do serviço)</param>
        /// <returns>True caso o tenha conseguido realizar a operação. False caso não.</returns>
        public bool AbrirConfiguracoes(bool GerarErroDeArquivoNaoEncontrado = true)
        {
            ArquivoDeConfiguracaoDaAplicacao config = new ArquivoDeConfiguracaoDaAplicacao();
            string Caminho = config.ArquivoDeAplicacoes;

            if (string.IsNullOrEmpty(Caminho))
            {
                throw new System.Exception("Arquivo de configurações não informado.");
            }

            // A missing file throws by default and yields false when the flag is false. Read or
            // parse errors below throw in both cases.
            if (!System.IO.File.Exists(Caminho))
            {
                if (GerarErroDeArquivoNaoEncontrado)
                {
                    throw new System.Exception("Arquivo de configurações não encontrado.");
                }
                else
                {
                    return false;
                }
            }

            try
            {
                Arquivista Config = null;

                using (System.IO.Stream stream = new System.IO.FileStream(Caminho, System.IO.FileMode.Open))
                {
                    System.Xml.Serialization.XmlSerializer sr = new System.Xml.Serialization.XmlSerializer(typeof(Configuracao.Arquivista));
                    // Deserialization produces a separate instance, so its three values are copied
                    // into this one and the caller's reference stays the same.
                    Config = (Configuracao.Arquivista)sr.Deserialize(stream);
                }

                this.TipoDeServico = Config.TipoDeServico;
                this.NomeDoSite = Config.NomeDoSite;
                this.NomeDaAplicacao = Config.NomeDaAplicacao;

                return true;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Erro ao abrir as configurações de instalação do Serviço do eSocial.", ex);
            }
        }

        /// <summary>
        /// Remove o arquivo xml que armazena os dados de instalação do serviço do e-Social.
        /// </summary>
        public void RemoverConfiguracoes()
        {
            ArquivoDeConfiguracaoDaAplicacao config = new ArquivoDeConfiguracaoDaAplicacao();

            // An absent file is skipped, so a second call does nothing.
            if (System.IO.File.Exists(config.ArquivoDeAplicacoes))
                System.IO.File.Delete(config.ArquivoDeAplicacoes);
        }
    }
}

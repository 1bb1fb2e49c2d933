/*
 * Shows and edits one shared set of settings for the portal, requests and kiosk applications of an
 * IIS site. On load it runs the Montar methods in order: each one reads a setting area from the
 * physical folder of every application in use, warns if the copies differ, and shows the portal's
 * copy in a tab control. Each Salvar button checks its control, then writes the edited value back
 * into the physical folder of every application in use. The base form's UsaPortal, UsaSolicitacoes
 * and UsaQuiosque flags and application names decide which folders are touched. Errors are logged
 * through AgenteLog and shown through Mensagem, and are never rethrown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alledor.Utils.Aplicacao;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Base.Entidades.Enumeradores;
using Alledor.Utils.Controles;
using SRHWeb.Configuracao;

namespace SRHWeb
{
    public partial class FormCfgSRHWeb : FormSRHWebBase
    {
        /// <summary>
        /// The {0} slot takes the name of the setting area, as passed by MensagemConflitante. For
        /// example, "smtp" yields "As configurações de smtp não estão de acordo em todas as
        /// aplicações."
        /// </summary>
        private const string MsgConfigConflitantes = "As configurações de {0} não estão de acordo em todas as aplicações.";
        /// <summary>
        /// Shown only when Pintor.SalvarEsquemaDeCoresDoPortal returns false in
        /// btnSalvarCores_Click, not when it throws.
        /// </summary>
        private const string MsgNaoSalvouConfig = "Não foi possível salvar as configurações.";

        public FormCfgSRHWeb()
        {
            InitializeComponent();
        }

        #region Propriedades

        /// <summary>
        /// Read only by MontarCores during Load, so it must be assigned before the form is shown.
        /// If it is still null at load time, the colour tab keeps the designer's black defaults and
        /// a warning is shown.
        /// </summary>
        public CoresDoPortal Cores { get; set; }

        #endregion

        #region Métodos Processais

        /// <summary>
        /// Wired to Load in the designer. If the kiosk is not used, the authentication control (set
        /// to Quiosque in the designer) is switched to Portal before any values are shown. Then
        /// each setting area is shown in turn. Every Montar call handles and reports its own errors
        /// and its result is ignored, so one area failing does not stop the next.
        /// </summary>
        private void FormCfgSRHWeb_Load(object sender, EventArgs e)
        {
            InicializarFormulario();
            if (!PreencheOsRequisitos())
            {
                AgenteLog.EscreverComErro("Falha ao iniciar a aplicação: Requisitos mínimos não preenchidos.");
                Close();
                return;
            }
            // Runs only when the requirements are met: Close only asks the form to close, so the
            // handler returns after it.
            MontarCabecalho();

            // Must run before MontarSeguranca, so that the control already has the right
            // TipoAplicacao when it receives the portal authentication.
            if (!UsaQuiosque)
            {
                ctlAutPortalQuiosque.TipoAplicacao = AppsSrhWeb.Portal;
                tabAutPortalQuiosque.Text = "Autenticação Portal";
                pnlAplicacaoQuiosque.Visible = false;
            }

            MontarValorConexao();
            MontarValorSmtp();
            MontarSeguranca();
            MontarCores();
            MontarCalculoFA();
        }

        /// <summary>
        /// Fills the header links with each application's URL. The site link passes an empty
        /// application name. The kiosk link is filled only when the kiosk is used; otherwise both
        /// it and its caption are hidden, so no empty link is shown.
        /// </summary>
        private void MontarCabecalho()
        {
            lblSite.Text = GerenciadorServInformacao.ObterUrlAplicacao(NomeDoSite, "");
            lblPortal.Text = GerenciadorServInformacao.ObterUrlAplicacao(NomeDoSite, NomeAppPortal);
            lblSolicitacoes.Text = GerenciadorServInformacao.ObterUrlAplicacao(NomeDoSite, NomeAppSolicitacoes);
            if (UsaQuiosque)
            {
                lblQuiosque.Text = GerenciadorServInformacao.ObterUrlAplicacao(NomeDoSite, NomeAppQuiosque);
            }
            lblDescQuiosque.Visible = UsaQuiosque;
            lblQuiosque.Visible = UsaQuiosque;
        }

        /// <summary>
        /// The three directory helpers ask GerenciadorServInformacao for the application's physical
        /// path on every call, with no caching. Callers therefore may call them repeatedly, and
        /// each call queries the server information again.
        /// </summary>
        private string DiretorioFisicoPortal()
        {
            return GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppPortal).PhysicalPath;
        }

        private string DiretorioFisicoSolicitacoes()
        {
            return GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppSolicitacoes).PhysicalPath;
        }

        private string DiretorioFisicoQuiosque()
        {
            return GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppQuiosque).PhysicalPath;
        }

        
        /// <summary>
        /// Used both for the log warning and the dialog, so both carry the same text.
        /// </summary>
        private string MensagemConflitante(string valor)
        {
            return string.Format(MsgConfigConflitantes, valor);
        }

        #region Métodos de Montar a Tela

        /// <summary>
        /// The three holders start as new objects, so an application that is not in use leaves its
        /// holder at the default and never reaches the comparison. With all three applications in
        /// use, the portal copy must equal both others. Otherwise only portal against requests is
        /// checked. For example, with the portal and kiosk in use and requests not in use, nothing
        /// is compared. On a mismatch the control is left unfilled and false is returned.
        /// </summary>
        private bool MontarValorConexao()
        {
            try
            {
                var conexaoPortal = new ConexaoDeBancoDeDados();
                var conexaoSolicitacoes = new ConexaoDeBancoDeDados();
                var conexaoQuiosque = new ConexaoDeBancoDeDados();
                if (UsaPortal)
                {
                    conexaoPortal = GerenciadorConfig.BuscarConexao(DiretorioFisicoPortal());
                }
                if (UsaSolicitacoes)
                {
                    conexaoSolicitacoes = GerenciadorConfig.BuscarConexao(DiretorioFisicoSolicitacoes());
                }
                if (UsaQuiosque)
                {
                    conexaoQuiosque = GerenciadorConfig.BuscarConexao(DiretorioFisicoQuiosque());
                }

                if (UsaPortal && UsaQuiosque && UsaSolicitacoes)
                {
                    if (!conexaoPortal.Equals((conexaoQuiosque)) || !conexaoPortal.Equals(conexaoSolicitacoes))
                    {
                        AgenteLog.EscreverComAviso(MensagemConflitante("banco de dados"));
                        Mensagem.OkEmAviso(MensagemConflitante("banco de dados"));
                        return false;
                    }
                }
                else
                {
                    if (UsaPortal && UsaSolicitacoes && !conexaoPortal.Equals(conexaoSolicitacoes))
                    {
                        AgenteLog.EscreverComAviso(MensagemConflitante("banco de dados"));
                        Mensagem.OkEmAviso(MensagemConflitante("banco de dados"));
                        return false;
                    }
                }
                // The portal's copy is shown because, after the checks above, it stands for all
                // applications. When the portal is not in use, this is the freshly built default
                // object.
                ctlConexao.MontarConexaoDoBanco(conexaoPortal);
                return true;
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao montar as conexões de banco de dados.", ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao buscar as informações da conexão do banco de dados.");
                return false;
            }
        }

        /// <summary>
        /// Follows the same read, compare and show pattern as MontarValorConexao, using the SMTP
        /// configuration. With only the portal and requests in use, only those two are compared. A
        /// mismatch leaves ctlSmtp unfilled.
        /// </summary>
        private bool MontarValorSmtp()
        {
            try
            {
                var smtpPortal = new ConfiguracaoDeSmtp();
                var smtpSolicitacoes = new ConfiguracaoDeSmtp();
                var smtpQuiosque = new ConfiguracaoDeSmtp();
                if (UsaPortal)
                {
                    smtpPortal = GerenciadorConfig.BuscarSmtp(DiretorioFisicoPortal());
                }
                if (UsaSolicitacoes)
                {
                    smtpSolicitacoes = GerenciadorConfig.BuscarSmtp(DiretorioFisicoSolicitacoes());
                }
                if (UsaQuiosque)
                {
                    smtpQuiosque = GerenciadorConfig.BuscarSmtp(DiretorioFisicoQuiosque());
                }

                if (UsaPortal && UsaQuiosque && UsaSolicitacoes)
                {
                    if (!smtpPortal.Equals((smtpQuiosque)) || !smtpPortal.Equals(smtpSolicitacoes))
                    {
                        AgenteLog.EscreverComAviso(MensagemConflitante("smtp"));
                        Mensagem.OkEmAviso(MensagemConflitante("smtp"));
                        return false;
                    }
                }
                else
                {
                    if (UsaPortal && UsaSolicitacoes && !smtpPortal.Equals(smtpSolicitacoes))
                    {
                        AgenteLog.EscreverComAviso(MensagemConflitante("smtp"));
                        Mensagem.OkEmAviso(MensagemConflitante("smtp"));
                        return false;
                    }
                }

                ctlSmtp.MontarConfiguracaoStmp(smtpPortal);
                return true;
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao montar as configurações de SMTP.", ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao buscar as informações do SMTP.");
                return false;
            }
        }

        /// <summary>
        /// The app text only labels the error messages: "Portal/Quiosque" when the kiosk is used,
        /// otherwise "Portal". The portal authentication is read without checking UsaPortal, while
        /// the kiosk's copy is read only when UsaQuiosque is set. The two are compared only when
        /// both applications are in use, and a mismatch stops before the control is filled.
        /// </summary>
        private bool MontarAutenticacaoPortalQuiosque()
        {
            var app = "Portal/Quiosque";
            if (!UsaQuiosque)
            {
                app = "Portal";
            }
            try
            {
                var authPortal = new ConfiguracaoDeAutenticacao();
                var authQuiosque = new ConfiguracaoDeAutenticacao();
                authPortal = GerenciadorConfig.BuscarAuth(DiretorioFisicoPortal());

                if (UsaQuiosque)
                {
                    authQuiosque = GerenciadorConfig.BuscarAuth(DiretorioFisicoQuiosque());
                }

                if (UsaQuiosque && UsaPortal && !authPortal.Equals((authQuiosque)))
                {
                    AgenteLog.EscreverComAviso(MensagemConflitante("autenticação do portal/quiosque"));
                    Mensagem.OkEmAviso(MensagemConflitante("autenticação do portal/quiosque"));
                    return false;
                }
                
                // The control always receives the portal's configuration, which also stands for
                // the kiosk once the comparison has passed.
                ctlAutPortalQuiosque.MontarConfiguracaoDeAutenticaao(authPortal);
                return true;
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao(string.Format("Erro ao montar as configurações de Autenticação do {0}.", app), ex);
                Mensagem.OkEmFalha(string.Format("Ocorreu um erro ao buscar as informações de Autenticação do {0}.", app));
                return false;
            }
        }

        /// <summary>
        /// Fills ctlAutSolicitacoes only when the requests application is in use and its mode reads
        /// as Anonimo. It passes a new configuration with only Modo set. In every other case,
        /// including other modes, the control keeps its designer state and false is returned.
        /// </summary>
        private bool MontarAutenticacaoSolicitacoes()
        {
            try
            {
                // Anonimo is stored in web.config as mode None (SalvarAuthentication).
                if (UsaSolicitacoes && GerenciadorConfig.BuscarAuthentication(DiretorioFisicoSolicitacoes()) ==
                    System.Web.Configuration.AuthenticationMode.None)
                {
                    ctlAutSolicitacoes.MontarConfiguracaoDeAutenticaao(new ConfiguracaoDeAutenticacao { Modo = ModoDeAutenticacao.Anonimo });
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao montar as configurações de Autenticação do Solicitações.", ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao buscar as informações de Autenticação do Solicitações.");
                return false;
            }
        }

        /// <summary>
        /// The HTTPS setting is taken from the portal if it is in use, and from the kiosk only when
        /// the portal is not. The requests application is never consulted. When neither is in use,
        /// nothing is shown and the method falls through to the final false.
        /// </summary>
        private bool MontarRedirecionamentoHttps()
        {
            try
            {
                if (UsaPortal)
                {
                    ctlSeguranca.MontaConfiguracaoDeSeguranca(GerenciadorConfig.BuscarSettings(DiretorioFisicoPortal()));
                    return true;
                }
                if (UsaQuiosque)
                {
                    ctlSeguranca.MontaConfiguracaoDeSeguranca(GerenciadorConfig.BuscarSettings(DiretorioFisicoQuiosque()));
                    return true;
                }
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Ocorreu um erro ao gerenciar a página de segurança.", ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao gerenciar a página de segurança.");
                return false;
            }
            return false;
        }

        /// <summary>
        /// ColorTranslator.FromHtml turns each stored HTML colour string into a Color. A string it
        /// cannot parse throws, and that is reported by the catch below. The three pickers are
        /// filled in order, so a failure on a later one leaves the earlier ones already set.
        /// </summary>
        private bool MontarCores()
        {
            try
            {
                if (Cores != null)
                {
                    ctlPalhetaPrimaria.Cor = ColorTranslator.FromHtml(Cores.Primaria);
                    ctlPalhetaSecundaria.Cor = ColorTranslator.FromHtml(Cores.Secundaria);
                    ctlPalhetaMenu.Cor = ColorTranslator.FromHtml(Cores.TipoDoMenu);
                    return true;
                }
                Mensagem.OkEmAviso("As configurações de cores do portal não estão configuradas.");
                return false;
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Ocorreu um erro ao gerenciar as palhetas de cores.", ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao gerenciar as palhetas de cores.");
                return false;
            }
        }

        /// <summary>
        /// Runs HTTPS first, then Portal/Quiosque authentication, then Requests authentication.
        /// Each call catches its own errors, so a failure in one still lets the others fill their
        /// controls.
        /// </summary>
        private void MontarSeguranca()
        {
            MontarRedirecionamentoHttps();
            MontarAutenticacaoPortalQuiosque();
            MontarAutenticacaoSolicitacoes();
        }

        #endregion

        #region Métodos Montar CalculoFA

        /// <summary>
        /// Runs only for the portal, whose folder provides every fallback below. Each of the three
        /// directories is replaced when it is null, blank after Trim, or missing on disk. For
        /// example, with a portal path P, an empty console folder becomes P + "\bin" and a missing
        /// maps folder becomes P + "\map". The log folder falls back to P itself.
        /// </summary>
        private bool MontarCalculoFA()
        {
            try
            {
                if (UsaPortal)
                {
                    var clienteCalculoFA = new ConfiguracaoDoCalculoFa();
                    clienteCalculoFA = GerenciadorConfig.BuscarConfigClienteCalculoFA(DiretorioFisicoPortal());
                    if (clienteCalculoFA.DiretorioDeLogs == null || clienteCalculoFA.DiretorioDeLogs.Trim() == string.Empty ||
                        !Directory.Exists(clienteCalculoFA.DiretorioDeLogs))
                    {
                        clienteCalculoFA.DiretorioDeLogs = DiretorioFisicoPortal();
                    }
                    if (clienteCalculoFA.DiretorioDoConsole == null || clienteCalculoFA.DiretorioDoConsole.Trim() == string.Empty ||
                        !Directory.Exists(clienteCalculoFA.DiretorioDoConsole))
                    {
                        clienteCalculoFA.DiretorioDoConsole = DiretorioFisicoPortal() + "\\bin";
                    }
                    if (clienteCalculoFA.DiretorioDosMaps == null || clienteCalculoFA.DiretorioDosMaps.Trim() == string.Empty ||
                        !Directory.Exists(clienteCalculoFA.DiretorioDosMaps))
                    {
                        clienteCalculoFA.DiretorioDosMaps = DiretorioFisicoPortal() + "\\map";
                    }

                    // The fallbacks change only the object shown in the control; nothing is
                    // written here. They are saved only if the user presses the Acerto do Ponto
                    // save button.
                    ctlCalculoFA.MontarConfiguracaoDeCalculoFA(clienteCalculoFA);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Unlike the other areas, the exception message is added to both the log text and
                // the dialog.
                AgenteLog.EscreverComExcecao("Erro ao montar as configurações do Acerto do Ponto. Erro: " + ex.Message, ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao buscar as informações do Acerto do Ponto. Erro: " + ex.Message);
                return false;
            }
        }

        #endregion

        #endregion Métodos de Montar a Tela

        #region SALVAR NO ARQUIVO

        /// <summary>
        /// Each step has its own try/catch, so an error in one does not stop the next. The HTTPS
        /// step shows its own "Concluído." even if an authentication step then fails.
        /// </summary>
        private void SalvarSeguranca()
        {
            SalvarProtocoloSeguroHttpsPortalQuiosque();
            SalvarAutenticacaoPortalQuiosque();
            SalvarAutenticacaoSolicitacoes();
        }

        /// <summary>
        /// Reads each application's current settings and replaces only RequererHttps before saving,
        /// so the other values in those settings are written back as they were read. The portal is
        /// done before the kiosk; if the portal save throws, the kiosk is skipped and the error
        /// dialog is shown instead of the success one.
        /// </summary>
        private void SalvarProtocoloSeguroHttpsPortalQuiosque()
        {
            try
            {
                if (UsaPortal)
                {
                    var configSeguranca = GerenciadorConfig.BuscarSettings(DiretorioFisicoPortal());
                    configSeguranca.RequererHttps = ctlSeguranca.ConfiguracaoDeSeguranca().RequererHttps;
                    GerenciadorConfig.SalvarSettings(DiretorioFisicoPortal(), configSeguranca);
                }
                if (UsaQuiosque)
                {
                    var configSeguranca = GerenciadorConfig.BuscarSettings(DiretorioFisicoQuiosque());
                    configSeguranca.RequererHttps = ctlSeguranca.ConfiguracaoDeSeguranca().RequererHttps;
                    GerenciadorConfig.SalvarSettings(DiretorioFisicoQuiosque(), configSeguranca);
                }

                Mensagem.OkEmSucesso("Concluído.");
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Ocorreu um erro ao salvar a configuração de protocolo seguro Https.", ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao salvar a configuração de protocolo seguro.");
            }
        }

        /// <summary>
        /// Writes nothing when AutenticacaoValida is false. One configuration from the control goes
        /// to both the portal and the kiosk, each with its own AppsSrhWeb value, site and
        /// application name, and physical path. An exception in the portal write skips the kiosk
        /// write.
        /// </summary>
        private void SalvarAutenticacaoPortalQuiosque()
        {
            if (ctlAutPortalQuiosque.AutenticacaoValida())
            {
                try
                {
                    var autenticacao = ctlAutPortalQuiosque.ConfigugaracaoDeAutenticacao();

                    if (UsaPortal)
                    {
                        SalvarAutenticacao(autenticacao, AppsSrhWeb.Portal, NomeDoSite, NomeAppPortal,
                            GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppPortal).PhysicalPath);
                    }
                    if (UsaQuiosque)
                    {
                        SalvarAutenticacao(autenticacao, AppsSrhWeb.Quiosque, NomeDoSite, NomeAppQuiosque,
                            GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppQuiosque).PhysicalPath);
                    }
                }
                catch (Exception ex)
                {
                    AgenteLog.EscreverComExcecao("Ocorreu um erro ao salvar a autenticação", ex);
                    Mensagem.OkEmFalha("Ocorreu um erro ao salvar a autenticação. Consulte o arquivo de log para mais informações.");
                }
            }
        }

        /// <summary>
        /// Unlike the Portal/Quiosque save, this does not check UsaSolicitacoes; it is gated only
        /// by the control's validation.
        /// </summary>
        private void SalvarAutenticacaoSolicitacoes()
        {
            if (ctlAutSolicitacoes.AutenticacaoValida())
            {
                try
                {
                    SalvarAutenticacao(ctlAutSolicitacoes.ConfigugaracaoDeAutenticacao(), AppsSrhWeb.Solicitacoes, NomeDoSite, NomeAppSolicitacoes,
                        GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppSolicitacoes).PhysicalPath);
                }
                catch (Exception ex)
                {
                    AgenteLog.EscreverComExcecao("Ocorreu um erro ao salvar a autenticação", ex);
                    Mensagem.OkEmFalha("Ocorreu um erro ao salvar a autenticação. Consulte o arquivo de log para mais informações.");
                }
            }
        }

        /// <summary>
        /// Writes nothing when ConexaoValida is false. The one connection from the control goes to
        /// portal, requests and kiosk in that order, each only when in use. All writes share one
        /// try, so a failure part way leaves the earlier applications updated and the later ones
        /// unchanged.
        /// </summary>
        private void btnSalvarConexao_Click(object sender, EventArgs e)
        {
            if (ctlConexao.ConexaoValida())
            {
                try
                {
                    var conexao = ctlConexao.ConexaoDoBanco();

                    if (UsaPortal)
                    {
                        SalvarConnectionStrings(conexao, GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppPortal).PhysicalPath);
                    }
                    if (UsaSolicitacoes)
                    {
                        SalvarConnectionStrings(conexao, GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppSolicitacoes).PhysicalPath);
                    }
                    if (UsaQuiosque)
                    {
                        SalvarConnectionStrings(conexao, GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppQuiosque).PhysicalPath);
                    }
                    Mensagem.OkEmSucesso("Concluído.");
                }
                catch (Exception ex)
                {
                    AgenteLog.EscreverComExcecao("Ocorreu um erro ao salvar as configurações de banco de dados", ex);
                    Mensagem.OkEmFalha(
                        "Ocorreu um erro ao salvar a conexão. Consulte o arquivo de log para mais informações.");
                }
            }
        }

        /// <summary>
        /// Writes nothing when SmtpValido is false. Otherwise it follows the same order and
        /// partial-failure behaviour as the connection save: portal, then requests, then kiosk,
        /// with one try around all of them.
        /// </summary>
        private void btnSalvarSmtp_Click(object sender, EventArgs e)
        {
            if (ctlSmtp.SmtpValido())
            {
                try
                {
                    var smtp = ctlSmtp.ConfiguracaoDeSmtp();

                    if (UsaPortal)
                    {
                        SalvarSmtpConfig(smtp, GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppPortal).PhysicalPath);
                    }
                    if (UsaSolicitacoes)
                    {
                        SalvarSmtpConfig(smtp, GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppSolicitacoes).PhysicalPath);
                    }
                    if (UsaQuiosque)
                    {
                        SalvarSmtpConfig(smtp, GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppQuiosque).PhysicalPath);
                    }

                    Mensagem.OkEmSucesso("Concluído.");
                }
                catch (Exception ex)
                {
                    AgenteLog.EscreverComExcecao("Ocorreu um erro ao salvar as configurações de Smtp", ex);
                    Mensagem.OkEmFalha(
                        "Ocorreu um erro ao salvar a configuração de Smtp. Consulte o arquivo de log para mais informações.");
                }
            }
        }

        /// <summary>
        /// For the portal, the steps are: stop the services, save the configuration with true,
        /// register the services again, and start them only when TipoDoCalculo is Cliente. With any
        /// other type the services stay stopped after the save. The requests application gets only
        /// the configuration save, with false. If the control is invalid, nothing happens and no
        /// message is shown here.
        /// </summary>
        private void btnSalvarCalculoFA_Click(object sender, EventArgs e)
        {
            try
            {
                if (ctlCalculoFA.ConfiguracoesCalculoFAValidas())
                {
                    var clienteCalculoFA = ctlCalculoFA.configuracaoDoCalculoFa();

                    if (UsaPortal)
                    {
                        PararServicosPortal(GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppPortal).PhysicalPath);
                        SalvarCalculoFAConfig(clienteCalculoFA, GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppPortal).PhysicalPath, true);
                        RegistrarServicosPortal(GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppPortal).PhysicalPath);

                        if (clienteCalculoFA.TipoDoCalculo == TipoDeCalculoFa.Cliente)
                        {
                            IniciarServicosPortal(GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppPortal).PhysicalPath);
                        }
                    }
                    if (UsaSolicitacoes)
                    {
                        SalvarCalculoFAConfig(clienteCalculoFA, GerenciadorServInformacao.DirVirtualDaAplicacao(NomeDoSite, NomeAppSolicitacoes).PhysicalPath, false);
                    }

                    Mensagem.OkEmSucesso("Concluído.");
                }
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Ocorreu um erro ao salvar as configurações do Acerto do Ponto. Erro: " + ex.Message, ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao salvar a configuração do Acerto do Ponto. Consulte o arquivo de log para mais informações.");
            }
        }

        /// <summary>
        /// Delegates to SalvarSeguranca, which saves HTTPS and both authentication groups in one
        /// click.
        /// </summary>
        private void btnSalvarSeguranca_Click(object sender, EventArgs e)
        {
            SalvarSeguranca();
        }

        #endregion

        #region Eventos
        /// <summary>
        /// Help.ShowHelp receives the URL built in MontarCabecalho. For requests, "/default.xamlx"
        /// is added to the application URL, while the other links open their URL as shown.
        /// </summary>
        private void lblSolicitacoes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Help.ShowHelp(this, lblSolicitacoes.Text + "/default.xamlx");
        }

        private void lblPortal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Help.ShowHelp(this, lblPortal.Text);
        }

        private void lblQuiosque_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Help.ShowHelp(this, lblQuiosque.Text);
        }

        private void lblSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Help.ShowHelp(this, lblSite.Text);
        }
        /// <summary>
        /// Closes the logs when the form closes, including the Close started from Load when the
        /// requirements are not met.
        /// </summary>
        private void FormCfgSRHWeb_FormClosing(object sender, FormClosingEventArgs e)
        {
            EncerrarLogs();
        }

        /// <summary>
        /// Builds a new Arquivista from the current site and application names and from the colours
        /// now in the three pickers, then has it save. The pickers, not the Cores property, are the
        /// source, so the stored colours match what was just written to the portal.
        /// </summary>
        private void GuardarValoresPeloArquivista()
        {
            var arquivista = new Arquivista();
            arquivista.WebSite = NomeDoSite;
            arquivista.Portal = NomeAppPortal;
            arquivista.Solicitacoes = NomeAppSolicitacoes;
            arquivista.Quiosque = NomeAppQuiosque;
            var cores = new CoresDoPortal();
            cores.Primaria = ctlPalhetaPrimaria.CorHtml;
            cores.Secundaria = ctlPalhetaSecundaria.CorHtml;
            cores.TipoDoMenu = ctlPalhetaMenu.CorHtml;
            arquivista.CoresDoPortal = cores;
            arquivista.SalvarConfiguracoes();
        }

        /// <summary>
        /// Saves only if all three pickers report a valid colour; otherwise nothing happens and no
        /// message is shown. The colour file path is the portal's physical folder, a backslash, and
        /// ConfigApp.ArquivoDeCoresDoPortal. The Arquivista copy is updated only after the file
        /// save reports success.
        /// </summary>
        private void btnSalvarCores_Click(object sender, EventArgs e)
        {
            try
            {
                if (ctlPalhetaMenu.CorValida() && ctlPalhetaPrimaria.CorValida() && ctlPalhetaSecundaria.CorValida())
                {
                    var cores = new CoresDoPortal();
                    cores.Primaria = ctlPalhetaPrimaria.CorHtml;
                    cores.Secundaria = ctlPalhetaSecundaria.CorHtml;
                    cores.TipoDoMenu = ctlPalhetaMenu.CorHtml;

                    // A false result shows MsgNaoSalvouConfig and skips
                    // GuardarValoresPeloArquivista, so the two stores are not left holding
                    // different colours.
                    if (Pintor.SalvarEsquemaDeCoresDoPortal(string.Format("{0}\\{1}", DiretorioFisicoPortal(), ConfigApp.ArquivoDeCoresDoPortal), cores))
                    {
                        GuardarValoresPeloArquivista();
                        Mensagem.OkEmSucesso("Concluído.");
                    }
                    else
                    {
                        Mensagem.OkEmAviso(MsgNaoSalvouConfig);
                    }
                }
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Ocorreu um erro ao salvar as configurações de cores", ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao salvar a configuração de cores. Consulte o arquivo de log para mais informações.");
            }

        }


        #endregion

    }
}

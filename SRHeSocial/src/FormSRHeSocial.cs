/*
 * Drives a step-by-step wizard that installs or updates the service, either as a Windows service
 * or inside an existing IIS application. One tab control holds the pages, and the Passo counter,
 * moved only by ProximoPasso and VoltarPasso, decides which page shows. AntesProximoPasso
 * validates the page being left and DepoisProximoPasso saves its data before the counter advances.
 * The Iniciar button checks the site and application choice and runs IniciarProcessamento, which
 * removes the other service type, copies files and sets up the chosen target. It then jumps to the
 * connection page on install, or straight to the final page on update. Most steps log their own
 * exceptions through AgenteLog and return, so the wizard keeps going after a failed step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Configuration;
using Alledor.Utils.Aplicacao;
using Alledor.Utils.Gerenciador.Servicos;
using Alledor.Utils.Gerenciador.Configuracao;
using Alledor.Utils.Gerenciador.Enumeradores;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Base.Entidades.Enumeradores;

namespace SRHeSocial
{
    /// <summary>
    /// Reads Modo, TipoDeServicoInstalado, NomeDoSite, NomeDaAplicacao, CompativelComIIS,
    /// AplicacaoSRHeSocial and FrmDotNet from FormSRHeSocialBase. Every page change and all install
    /// work run on the UI thread.
    /// </summary>
    public class FormSRHeSocial : SRHeSocial.FormSRHeSocialBase
    {
        /// <summary>
        /// Index of the tab shown: 0 selection, 1 processing, 2 connection, 3 certificate, 4
        /// preferences, 5 finished. This follows the order in which InitializeComponent adds the
        /// tabs, so the last page is TabCount - 1, which is 5.
        /// </summary>
        private int Passo { get; set; }
        /// <summary>
        /// Result flag shared by AntesProximoPasso and DepoisProximoPasso; ProximoPasso advances
        /// only if it is still true after both have run.
        /// </summary>
        private bool PodeProsseguir { get; set; }
        /// <summary>
        /// When true, FormSRHeSocial_FormClosing skips the confirmation for an unfinished process;
        /// only FecharFormulario sets it.
        /// </summary>
        private bool ForcarFechamento { get; set; }

        private System.ComponentModel.IContainer components = null;

        private TabControl tbcSRHeSocial;
        private TabPage tabSelecao;
        private TabPage tabProcessamento;
        private Panel pnlCobertor;
        private ProgressBar pgbProgressoCopiaArquivos;
        private TabPage tabConexao;
        private TabPage tabCertificado;
        private TabPage tabSeguranca;
        private Panel pnlAcoes;
        private Button btnProximo;
        private Button btnVoltar;
        private TabPage tabConcluido;
        private Button btnIniciar;
        private Button btnConcluido;
        private Alledor.Utils.Controles.Conexao ctlConexaoGeral;
        private PictureBox picLogoAlledor;
        private Label lblMensagem;
        private CheckBox chkMostrarLog;
        private GroupBox pnlServicoIIS;
        private Label lblSelecaoPortal;
        private Label lblSelecaoSites;
        private ComboBox cmbSelecaoServicoeSocial;
        private ComboBox cmbSelecaoSites;
        private RadioButton rbtServicoWindows;
        private RadioButton rbtServicoIIS;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label2;
        private Alledor.Utils.Controles.CertificadoDigital ctlCertificadoDigital;
        private Label label3;
        private Alledor.Utils.Controles.Preferencias ctlPreferencias;

        /// <summary>
        /// Starts on the selection page with no permission to advance; the Iniciar button is the
        /// only way off page 0.
        /// </summary>
        public FormSRHeSocial()
        {
            InitializeComponent();
            Passo = 0;
            PodeProsseguir = false;
        }

        /// <summary>
        /// Logging starts first so that every later failure, including the requirements check, can
        /// be written. On update the service-type radios are locked, which keeps the default
        /// Windows choice for a Windows install. For an IIS install, PreencherSiteEAplicacoes
        /// selects and locks the recorded site and application, and the form closes if either is
        /// not found.
        /// </summary>
        private void FormSRHeSocial_Load(object sender, EventArgs e)
        {
            InicializarAgenteDeLogs();
            if (!PreencheOsRequisitos())
            {
                AgenteLog.EscreverComErro("Falha ao iniciar a aplicação: Requisitos mínimos não preenchidos.");
                FecharFormulario();
                return;
            }

            VerificarCompatibilidadeComIIS();

            // Moves the tab control up so its button strip sits largely under pnlCobertor. That
            // panel was added to Controls first and so is drawn on top, leaving the pages
            // reachable only through the wizard buttons.
            tbcSRHeSocial.Location = new System.Drawing.Point(0, 20);

            // IIS can be chosen only when VerificarCompatibilidadeComIIS has found the machine
            // compatible.
            rbtServicoIIS.Enabled = this.CompativelComIIS;

            if (this.Modo == ModoOperante.Instalar)
            {
                btnIniciar.Text = "Instalar";
                this.Text = "Instalador SRHeSocial";
            }
            else if (this.Modo == ModoOperante.Atualizar)
            {
                btnIniciar.Text = "Atualizar";
                this.Text = "Atualizador SRHeSocial";

                rbtServicoIIS.Enabled = false;
                rbtServicoWindows.Enabled = false;

                //Modo Atualizar para Serviço do IIS - Preenche o layout e prossegue.
                if (this.TipoDeServicoInstalado == TipoDeServicoDoeSocial.ServicoIIS && !PreencherSiteEAplicacoes())
                {
                    AgenteLog.EscreverComErro("Não é possível prosseguir com a atualização pois a aplicações arquivadas não foram encontradas.");
                    FecharFormulario();
                }
            }
        }

        /// <summary>
        /// The two radios form one group, so anything not Windows is treated as IIS. Target paths,
        /// the file source and the install branch all read this live UI state, so it must not
        /// change while processing runs.
        /// </summary>
        private TipoDeServicoDoeSocial ObterTipoDeServico()
        {
            return rbtServicoWindows.Checked ? TipoDeServicoDoeSocial.ServicoWindows : TipoDeServicoDoeSocial.ServicoIIS;
        }

        #region Página Site E Aplicação

        private void cmbSelecaoSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbSelecaoServicoeSocial.Items.Clear();
            this.MontarComboDeSelecaoDasAplicacaoes();
        }

        #endregion

        #region Regras de Aplicação

        /// <summary>
        /// A Windows install needs no selection. For IIS, both combos need a selection
        /// (ItemSelecionadoDoCombo returns empty otherwise), and the selected application's pool
        /// must run .NET Framework 4.0. Each failure shows a warning and keeps btnIniciar_Click
        /// from starting.
        /// </summary>
        private bool ValidarSelecaoDaAplicacao()
        {
            if (this.ObterTipoDeServico() == TipoDeServicoDoeSocial.ServicoIIS)
            {
                if (string.IsNullOrEmpty(this.SelecaoSiteSelecionado()))
                {
                    Mensagem.OkEmAviso("É necessário selecionar um Site.");
                    return false;
                }

                if (string.IsNullOrEmpty(this.SelecaoAplicacaoSelecionada()))
                {
                    Mensagem.OkEmAviso("É necessário selecionar uma aplicação.");
                    return false;
                }

                var PoolDestino = GerenciadorDoIIS.PoolDaAplicacao(this.SelecaoSiteSelecionado(), this.SelecaoAplicacaoSelecionada());
                if (GerenciadorDoIIS.VersaoDoFrameworkNoPoolDeAplicacao(PoolDestino) != VersaoDotNetFramework.Versao4_0_0_0)
                {
                    Mensagem.OkEmAviso("O Pool de Aplicação do Serviço do eSocial precisa usar a versão 4.0 do Framework .Net");
                    return false;
                }
            }
            return true;
        }
        
        private void AtribuirDescricaoDaEtapa()
        {
        }

        /// <summary>
        /// Validation half of a page change, chosen by the page being left. PodeProsseguir is reset
        /// to true first, so pages without a case always pass.
        /// </summary>
        private void AntesProximoPasso()
        {
            PodeProsseguir = true;

            switch (Passo)
            {
                case 2: //Conexão De Dados
                    PodeProsseguir = ctlConexaoGeral.ConexaoValida();
                    // The log folder default is set here, before page 4 saves it: for an
                    // application at D:\Servico the preferences control gets D:\Servico\Logs.
                    ctlPreferencias.DiretorioDeLogs = Path.Combine(this.CaminhoFisicoDaAplicacaoSelecionada(), "Logs");
                    break;
                case 3: //Configurações de Certificado
                    PodeProsseguir = ctlCertificadoDigital.CertificadoValido();
                    break;
                case 4: //Configurações de Segurança 
                    // Only install checks the preferences; in update mode this step passes without
                    // a check.
                    if (this.Modo == ModoOperante.Instalar)
                        PodeProsseguir = ctlPreferencias.PreferenciasValidas();
                    break;
            }
        }

        /// <summary>
        /// Saving half of a page change, run only after AntesProximoPasso succeeded. It reads the
        /// same Passo, so it must run before ProximoPasso increments it.
        /// </summary>
        private void DepoisProximoPasso()
        {
            PodeProsseguir = true;

            switch (Passo)
            {
                case 2: //Conexão De Dados
                    this.SalvarDadosDeConexao();
                    break;
                case 4: //Configurações de Segurança 
                    // On install, leaving the preferences page saves user settings, grants folder
                    // permissions and starts the Windows service (IniciarServicoDoWindows does
                    // nothing for IIS). Update skips this because IniciarProcessamento already
                    // granted permissions and started the service.
                    if (this.Modo == ModoOperante.Instalar)
                    {
                        SalvarUserSettings();
                        AdicionarPermissoesPastaRaizAplicacao();
                        IniciarServicoDoWindows(GerenciadorDoWindows.CaminhoDoServicoDoWindows());
                    }
                    PodeProsseguir = true;
                    // The completion message is filled now, just before Passo moves to the last
                    // tab.
                    MontarTextoFinalizacao();
                    break;
            }
        }

        /// <summary>
        /// Steps back only from pages above the connection page and jumps over the certificate
        /// page, as ProximoPasso does, so from 4 it lands on 2. Button visibility is then
        /// recomputed with the same rules as in ProximoPasso.
        /// </summary>
        private void VoltarPasso()
        {
            if (Passo > 2)
            {
                Passo--;
                if (Passo == 3)
                {
                    Passo--;
                }

                AtribuirDescricaoDaEtapa();
                tbcSRHeSocial.SelectedIndex = Passo;
            }

            // With six tabs, Próximo shows on pages 2 to 4 and Voltar on pages 3 and 4; since page
            // 3 is never shown, Voltar in practice appears only on page 4.
            btnProximo.Visible = Passo > 1 && Passo < tbcSRHeSocial.TabCount - 1;
            btnVoltar.Visible = Passo > 2 && Passo < tbcSRHeSocial.TabCount - 1;
        }

        /// <summary>
        /// Advances one page only when both halves leave PodeProsseguir true; otherwise Passo and
        /// the page stay put, though button states are still recomputed. Page 3 is always jumped
        /// over, so 2 goes to 4.
        /// </summary>
        private void ProximoPasso()
        {
            AntesProximoPasso();

            if (PodeProsseguir)
            {
                DepoisProximoPasso();

                if (PodeProsseguir)
                {
                    Passo++;
                    if (Passo == 3)
                    {
                        Passo++;
                    }

                    AtribuirDescricaoDaEtapa();
                    tbcSRHeSocial.SelectedIndex = Passo;
                    // Forces a repaint so the new page, notably the processing page, is drawn
                    // before btnIniciar_Click starts its blocking work on the UI thread.
                    this.Refresh();
                }
            }

            btnProximo.Visible = Passo > 1 && Passo < tbcSRHeSocial.TabCount - 1;
            btnVoltar.Visible = Passo > 2 && Passo < tbcSRHeSocial.TabCount - 1;
            // Fechar appears only on the last page, index 5.
            btnConcluido.Visible = Passo == tbcSRHeSocial.TabCount - 1;
        }

        /// <summary>
        /// Runs the install or update synchronously on the UI thread under a wait cursor, which
        /// finally restores even if something throws. Each branch first removes the other service
        /// type, then copies files over the target path. On install, the target and the stored
        /// application record are cleared first. Permissions and service start happen here only on
        /// update; on install they wait for page 4 in DepoisProximoPasso.
        /// </summary>
        private void IniciarProcessamento()
        {
            //Tela Beta
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                AgenteLog.Escrever(this.Modo == ModoOperante.Instalar ? "Instalando..." : "Atualizando...");

                if (ObterTipoDeServico() == TipoDeServicoDoeSocial.ServicoWindows)
                {
                    // Desinstalar o serviço IIS caso o mesmo exista
                    DesinstalarServicoDoIIS();

                    // Stopping the service first means the copy runs with the service stopped.
                    PararServicoDoWindows(GerenciadorDoWindows.CaminhoDoServicoDoWindows());

                    if (this.Modo == ModoOperante.Instalar)
                    {
                        //Limpa o diretorio da instalação Caso Exista
                        GerenciadorDoWindows.RemoverDiretorio(CaminhoFisicoDaAplicacaoSelecionada());
                        RemoverAplicacaoGuardada();
                    }

                    CopiarArquivos();
                    // Runs in both modes after the copy, so the service is installed from the
                    // target folder that was just filled.
                    InstalarServicoDoWindows(GerenciadorDoWindows.CaminhoDoServicoDoWindows());

                    if (this.Modo == ModoOperante.Atualizar)
                    {
                        this.AdicionarPermissoesPastaRaizAplicacao();
                        IniciarServicoDoWindows(GerenciadorDoWindows.CaminhoDoServicoDoWindows());
                    }
                }
                else if (ObterTipoDeServico() == TipoDeServicoDoeSocial.ServicoIIS)
                {
                    DesinstalarServicoDoWindows(GerenciadorDoWindows.CaminhoDoServicoDoWindows());

                    //Desinstalar o servico Windows caso o mesmo exista.
                    if (this.Modo == ModoOperante.Instalar)
                    {
                        // The IIS target is the application's virtual directory path, so it is
                        // emptied rather than deleted, unlike in the Windows branch.
                        GerenciadorDoWindows.LimparDiretorio(CaminhoFisicoDaAplicacaoSelecionada());
                        RemoverAplicacaoGuardada();
                        // ASP.NET and the pool are configured only on a fresh IIS install; an
                        // update keeps the existing pool settings.
                        ConfigurarServicoNoIIS();
                    }

                    CopiarArquivos();

                    if (this.Modo == ModoOperante.Atualizar)
                    {
                        this.AdicionarPermissoesPastaRaizAplicacao();
                    }

                }

                AgenteLog.Escrever(this.Modo == ModoOperante.Instalar ? "Instalação Concluída." : "Atualização Concluída.");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Caminhos Físicos

        /// <summary>
        /// Target folder for copying, settings, permissions and logs. For IIS it is the physical
        /// path of the selected application on the selected site, so both combos must have a
        /// selection; for a Windows service it is the service path from GerenciadorDoWindows.
        /// </summary>
        private string CaminhoFisicoDaAplicacaoSelecionada()
        {
            if (ObterTipoDeServico() == TipoDeServicoDoeSocial.ServicoIIS)
                return GerenciadorDoIIS.DirVirtualDaAplicacao(this.SelecaoSiteSelecionado(), this.SelecaoAplicacaoSelecionada()).PhysicalPath;
            else
                return GerenciadorDoWindows.CaminhoDoServicoDoWindows();
        }

        /// <summary>
        /// Source folder of the files to copy, taken from AplicacaoSRHeSocial according to the
        /// chosen service type.
        /// </summary>
        private string CaminhoFisicoDosArquivosDeInstalacaoDaAplicacaoSRHeSocial()
        {
            //Caso o usuario selecione a instalação IIS
            if (ObterTipoDeServico() == TipoDeServicoDoeSocial.ServicoIIS)
                return this.AplicacaoSRHeSocial.ServicoDoIIS;

            return this.AplicacaoSRHeSocial.ServicoDoWindows;
        }

        #endregion

        #region Copiar Arquivos

        /// <summary>
        /// Copies from the source folder to the target, with Copiador events driving the progress
        /// bar and the log. On update, files named by appSettings keys starting with "Insub" are
        /// marked as not replaceable, and authentication.config gets a merge handler. Any exception
        /// is logged and swallowed, so processing goes on to the service install.
        /// </summary>
        private void CopiarArquivos()
        {
            AgenteLog.Escrever("Iniciando cópia dos arquivos.");
            try
            {
                Copiador copiador = new Copiador();
                copiador.DepoisDeCopiarArquivo += new EventHandlerArquivo(copiador_DepoisDeCopiarArquivo);
                copiador.AoOcorrerErroNaCopiaDeArquivo += new EventHandlerErroNaCopia(copiador_AoOcorrerErroNaCopiaDeArquivo);
                copiador.AoIniciarCopia += new EventHandlerAoIniciarCopia(copiador_AoIniciarCopia);
                copiador.AoTerminarCopia += new EventHandlerAoTerminarCopia(copiador_AoTerminarCopia);

                if (this.Modo == ModoOperante.Atualizar)
                {
                    copiador.ArquivosNaoSubstituiveis.AddRange(BuscarArquivosInsubstituiveis());

                    CarregarArquivosMerge(copiador.ArquivosMerge);
                }

                copiador.Copiar(CaminhoFisicoDosArquivosDeInstalacaoDaAplicacaoSRHeSocial(), this.CaminhoFisicoDaAplicacaoSelecionada());
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao copiar arquivos.", ex);
            }
        }

        #endregion

        #region Permissões de Acesso a Pasta da Aplicação

        /// <summary>
        /// Grants the computer-account identities listed under the PerCP- appSettings keys on the
        /// target root folder. The per-file, per-folder and error events only log, and any
        /// exception from the manager is logged and swallowed.
        /// </summary>
        private void AdicionarPermissoesPastaRaizAplicacao()
        {
            AgenteLog.Escrever("Iniciando aplicação de permissões nas pastas raiz das aplicações SRHeSocial.");

            try
            {
                GerenciadorDePermissoes gerenciador = new GerenciadorDePermissoes(ObterTipoDeServico());

                gerenciador.AfterAdicionarPermissaoArquivo += new OnAdicionarPermissaoArquivo(DepoisDeAdicionarPermissaoArquivo);
                gerenciador.AfterAdicionarPermissaoPasta += new OnAdicionarPermissaoPasta(DepoisDeAdicionarPermissaoNaPasta);
                gerenciador.ErroAdicionarPermissao += new OnErroPermissao(ErroAdicionarPermissao);

                gerenciador.Pastas.Add("");//Definir permissão na pasta raiz
                gerenciador.Contas.AddRange(this.BuscarValoresPermissao(TipoPermissao.ContaComputador));

                AgenteLog.Escrever("Adicionando permissões na pasta raiz do Serviço do eSocial.");
                gerenciador.DiretorioRaiz = this.CaminhoFisicoDaAplicacaoSelecionada();
                gerenciador.AdicionarPermissoesNasPastas();
                AgenteLog.Escrever("Concluída adição de permissões na pasta raiz do eSocial");
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao aplicar permissões na pasta raiz da aplicação", ex);
            }
        }
        #endregion

        #region Serviço

        /// <summary>
        /// Stops the service rooted at the given folder; a failure is only logged, so the copy
        /// still goes ahead.
        /// </summary>
        private void PararServicoDoWindows(string DiretorioDaAplicacao)
        {
            /// Para o Serviço de SRHeSocial no windows.
            try
            {
                AgenteLog.Escrever("Iniciando parada do Serviço do eSocial.");
                GerenciadorDoWindows.PararServicoDoWindows(DiretorioDaAplicacao);
                AgenteLog.Escrever("Concluída a parada do Serviço do eSocial.");
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao parar Serviço do eSocial", ex);
            }
        }

        /// <summary>
        /// Does nothing when IIS is selected, so callers can call it for either type. After the
        /// start request it checks the running state and logs an error, not an exception, if the
        /// service is not running.
        /// </summary>
        private void IniciarServicoDoWindows(string DiretorioDaAplicacao)
        {
            if (ObterTipoDeServico() == TipoDeServicoDoeSocial.ServicoWindows)
            {
                /// Inicia o Serviço de SRHeSocial no windows.
                try
                {
                    AgenteLog.Escrever("Iniciando Serviço do Windows.");
                    GerenciadorDoWindows.IniciarServicoDoWindows(DiretorioDaAplicacao);
                    if (GerenciadorDoWindows.VerificaServicoDoWindowsRodando())
                        AgenteLog.Escrever("Serviço do Windows Iniciado.");
                    else
                        AgenteLog.EscreverComErro("Serviço do Windows não Iniciado.");
                }
                catch (Exception ex)
                {
                    AgenteLog.EscreverComExcecao("Erro ao iniciar Serviço do Windows", ex);
                }
            }
        }

        /// <summary>
        /// Installs the service from the given folder, then checks that it is installed; a failed
        /// install is logged as an error and processing continues.
        /// </summary>
        private void InstalarServicoDoWindows(string DiretorioDaAplicacao)
        {
            /// Instala o Serviço de SRHeSocial no windows.
            try
            {
                AgenteLog.Escrever("Instalando Serviço do Windows.");
                GerenciadorDoWindows.InstalarServicoDoWindows(DiretorioDaAplicacao);
                if (GerenciadorDoWindows.VerificaServicoDoWindowsInstalado())
                    AgenteLog.Escrever("Concluída a instalação do Serviço do Windows.");
                else
                    AgenteLog.EscreverComErro("Serviço do Windows não Instalado.");
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao instalar Serviço do Windows", ex);
            }
        }

        /// <summary>
        /// Removes any Windows service before an IIS install; failures are logged and ignored.
        /// </summary>
        private void DesinstalarServicoDoWindows(string DiretorioDaAplicacao)
        {
            /// Desinstala o Serviço de SRHeSocial no windows.
            try
            {
                AgenteLog.Escrever("Desinstalando Serviço do Windows.");
                GerenciadorDoWindows.RemoverServicoDoWindows(DiretorioDaAplicacao);
                AgenteLog.Escrever("Concluída a desinstalação do Serviço do Windows.");
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao desinstalar Serviço do Windows", ex);
            }
        }

        /// <summary>
        /// Removes an earlier IIS install named by NomeDoSite and NomeDaAplicacao, but only if
        /// TipoDeServicoInstalado is IIS. The site folder, application folder and pool name are
        /// read before anything is removed, because they are looked up through the site and
        /// application being removed. Removal goes applications, site, pool, then both folders; an
        /// exception at any step is logged and skips the remaining removals.
        /// </summary>
        private void DesinstalarServicoDoIIS()
        {
            /// Desinstalar o Serviço de SRHeSocial no IIS.
            try
            {
                AgenteLog.Escrever("Desinstalando Serviço do IIS.");

                //Serviço o eSocial antigo do tipo IIS. Remover diretorio, site e pool de aplicacao.
                if (this.TipoDeServicoInstalado == TipoDeServicoDoeSocial.ServicoIIS)
                {
                    string diretorioDoSite = GerenciadorDoIIS.DiretorioFisicoDoSite(this.NomeDoSite).FullName;
                    string diretorioDaAplicacao = GerenciadorDoIIS.DirVirtualDaAplicacao(this.NomeDoSite, this.NomeDaAplicacao).PhysicalPath;
                    string NomeDoPool = GerenciadorDoIIS.PoolDaAplicacao(this.NomeDoSite, this.NomeDaAplicacao);

                    GerenciadorDoIIS.RemoverAplicacoes(this.NomeDoSite);
                    GerenciadorDoIIS.RemoverSite(this.NomeDoSite);
                    GerenciadorDoIIS.RemoverPool(NomeDoPool);

                    GerenciadorDoWindows.RemoverDiretorio(diretorioDaAplicacao);
                    GerenciadorDoWindows.RemoverDiretorio(diretorioDoSite);
                }

                AgenteLog.Escrever("Concluída a desinstalação do Serviço do IIS.");
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao desinstalar Serviço do IIS", ex);
            }
        }
        #endregion

        #region IIS

        /// <summary>
        /// Selects and locks the recorded site and application for an IIS update. Checking
        /// rbtServicoIIS fires rbtServicoIIS_CheckedChanged, which fills the site combo, and
        /// selecting the site fires cmbSelecaoSites_SelectedIndexChanged_1, which fills the
        /// application combo. The Contains checks depend on that chain. Returns false after a
        /// failure message if either name is missing or anything throws.
        /// </summary>
        private bool PreencherSiteEAplicacoes()
        {
            /// Preenche o Serviço do eSocial com o site e aplicações do Serviço do eSocial existente.
            try
            {
                //Define como IIS Checked e carrega o site do portal e a aplicação
                rbtServicoIIS.Checked = true;

                if (cmbSelecaoSites.Items.Contains(NomeDoSite))
                {
                    cmbSelecaoSites.SelectedItem = NomeDoSite;
                    cmbSelecaoSites.Enabled = false;

                    if (cmbSelecaoServicoeSocial.Items.Contains(this.NomeDaAplicacao))
                    {
                        cmbSelecaoServicoeSocial.SelectedItem = this.NomeDaAplicacao;
                        cmbSelecaoServicoeSocial.Enabled = false;
                    }
                    else
                    {
                        AgenteLog.EscreverComErro(string.Format("Não foi possível encontrar a aplicação {0} para o Serviço do eSocial", this.NomeDaAplicacao));

                        //Fecha o Window pois aconteceu um erro no mapeamento do nome da aplicação para o serviço do eSocial
                        Mensagem.OkEmFalha(string.Format("Não foi possível encontrar a aplicação {0} para o Servico do eSocial", this.NomeDaAplicacao));
                        return false;
                    }
                }
                else
                {
                    AgenteLog.EscreverComErro(string.Format("Não foi possível encontrar o WebSite {0} na listagem", this.NomeDoSite));

                    //Fecha o Window pois aconteceu um erro no mapeamento do nome do site para o serviço do eSocial
                    Mensagem.OkEmFalha(string.Format("Não foi possível encontrar o WebSite {0}.", this.NomeDoSite));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao preencher as aplcações", ex);
                Mensagem.OkEmFalha("Ocorreu um erro. Consulte o arquivo de log.");
                return false;
            }
        }

        /// <summary>
        /// Runs only when CompativelComIIS is true. It clears and reloads the site list; a null or
        /// empty result leaves the combo empty and shows a failure message without closing the
        /// form, so ValidarSelecaoDaAplicacao then blocks on the missing site.
        /// </summary>
        private void MontarComboDeSelecaoDeSite()
        {
            /// Preenche o ComboBox Com os Sites do IIS.
            if (this.CompativelComIIS)
            {
                cmbSelecaoSites.Items.Clear();
                var sites = GerenciadorDoIIS.Sites();
                if (sites != null && sites.Count > 0)
                {
                    cmbSelecaoSites.Items.AddRange(sites.ToArray());
                }
                else
                {
                    Mensagem.OkEmFalha("Não existem sites disponíveis para continuar.");
                }
            }
        }

        /// <summary>
        /// Appends the selected site's applications without clearing the combo first; the callers
        /// clear it beforehand.
        /// </summary>
        private void MontarComboDeSelecaoDasAplicacaoes()
        {
            /// Preenche o ComboBox de Aplicaçãoes de acordo com o site escolhido.
            if (this.CompativelComIIS)
            {
                var aplicacoes = GerenciadorDoIIS.Aplicacoes(SelecaoSiteSelecionado());
                if (aplicacoes != null && aplicacoes.Count > 0)
                {
                    var aps = aplicacoes.ToArray();
                    cmbSelecaoServicoeSocial.Items.AddRange(aps);
                }
                else
                {
                    Mensagem.OkEmFalha(string.Format("Não existem aplicações para o site {0}.", this.SelecaoSiteSelecionado()));
                }
            }
        }

        /// <summary>
        /// Returns the selected item's text, or an empty string when SelectedIndex is -1; the
        /// validation code treats an empty string as no selection.
        /// </summary>
        private string ItemSelecionadoDoCombo(ComboBox cmb)
        {
            /// Passa o nome da Aplicação ou do Site que foi selecionado.
            if (cmb.SelectedIndex >= 0)
            {
                return cmb.SelectedItem.ToString();
            }
            return string.Empty;
        }

        private string SelecaoSiteSelecionado()
        {
            /// Passando o item do Combo Site Selecionado.
            return ItemSelecionadoDoCombo(cmbSelecaoSites);
        }

        private string SelecaoAplicacaoSelecionada()
        {
            /// Passando o item da Aplicacao Selecionado.
            return ItemSelecionadoDoCombo(cmbSelecaoServicoeSocial);
        }

        /// <summary>
        /// Prepares IIS for the selected application. ASP.NET is registered first, then the
        /// application's pool gets 32-bit mode, the AlwaysRunning start mode, the LocalSystem
        /// identity, a zero idle time-out and overlapped recycle disabled. Each pool step catches
        /// and logs its own exception, so one failed setting does not stop the others.
        /// </summary>
        private void ConfigurarServicoNoIIS()
        {
            RegistrarAspNet();

            //Manipulacao do Pool de Aplicação
            string NomeDoPool = GerenciadorDoIIS.PoolDaAplicacao(this.SelecaoSiteSelecionado(), this.SelecaoAplicacaoSelecionada());
            HabilitarModo32BitsNoPool(NomeDoPool);
            HabilitarStartModeParaAlwaysRunning(NomeDoPool);
            AtualizarIdentityParaLocalSystemDoPool(NomeDoPool);
            AtualizarIdleTimeOutParaZeroDoPool(NomeDoPool);
            HabilitarDisableOverlappedRecycleDoPool(NomeDoPool);
        }

        #endregion

        #region Asp.Net

        /// <summary>
        /// Skipped entirely when BloquearInstalacaoAspNet is set in the configuration. It registers
        /// with the default FrmDotNet and, on a 64-bit OS, again with a FrameworkDotNet built from
        /// DiretorioFramework64. An exception in the 32-bit step skips the 64-bit one.
        /// </summary>
        private void RegistrarAspNet()
        {
            if (!ArquivoDeConfiguracaoDaAplicacao.BloquearInstalacaoAspNet)
            {
                try
                {
                    //32 bits.
                    AgenteLog.Escrever("Inicando registro do Asp.Net 32 bits.");
                    this.FrmDotNet.RegistrarAspNet();
                    AgenteLog.Escrever("Concluído registro do Asp.Net 32 bits.");

                    if (Environment.Is64BitOperatingSystem == true)
                    {
                        //64 bits.
                        AgenteLog.Escrever("Inicando registro do Asp.Net 64 bits.");
                        new FrameworkDotNet(ArquivoDeConfiguracaoDaAplicacao.DiretorioFramework64, ArquivoDeConfiguracaoDaAplicacao.ExecutavelASPNet).RegistrarAspNet();
                        AgenteLog.Escrever("Concluído registro do Asp.Net 64 bits.");
                    }
                }
                catch (Exception ex)
                {
                    AgenteLog.EscreverComExcecao("Erro ao registrar o Asp.Net", ex);
                }
            }
        }

        /// <summary>
        /// Applies only on a 64-bit OS and changes the pool only if 32-bit mode is not already on;
        /// the success line is logged either way.
        /// </summary>
        private void HabilitarModo32BitsNoPool(string NomeDoPool)
        {
            //ERRO:
            //O worker process do application pool não pode ser 64-bits. Verifique o application pool que esta utilizando o worker process.
            if (Environment.Is64BitOperatingSystem == true)
            {
                try
                {
                    AgenteLog.Escrever("Habilitando o modo 32 bits no pool de aplicacao.");
                    if (!GerenciadorDoIIS.PoolComModo32BitsHabilitado(NomeDoPool))
                    {
                        GerenciadorDoIIS.HabilitarModo32BitsNoPool(NomeDoPool);
                    }
                    AgenteLog.Escrever(string.Format("Habilitado o modo 32 bits no pool de aplicação {0}.", NomeDoPool));
                }
                catch (Exception ex)
                {
                    AgenteLog.EscreverComExcecao("Erro ao habilitar o modo 32 bits do pool da aplicação.", ex);
                }
            }
        }

        /// <summary>
        /// The remaining pool settings follow one pattern: apply through GerenciadorDoIIS, log
        /// success with the pool name, or log the exception and return.
        /// </summary>
        private void HabilitarStartModeParaAlwaysRunning(string NomeDoPool)
        {
            try
            {
                AgenteLog.Escrever("Habilitando o Start Mode para AlwaysRunning do pool da aplicação.");
                GerenciadorDoIIS.HabilitarStartModeParaAlwaysRunning(NomeDoPool);
                AgenteLog.Escrever(string.Format("Habilitado o Start Mode para AlwaysRunning do pool da aplicação {0}.", NomeDoPool));
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao habilitar o Start Mode para AlwaysRunning do pool da aplicação.", ex);
            }
        }

        private void AtualizarIdentityParaLocalSystemDoPool(string NomeDoPool)
        {
            try
            {
                AgenteLog.Escrever("Alterando o Identity do pool da aplicação para LocalSystem.");
                GerenciadorDoIIS.AtualizarIdentityParaLocalSystemDoPool(NomeDoPool);
                AgenteLog.Escrever(string.Format("Alterado o Identity para LocalSystem do pool da aplicação {0}.", NomeDoPool));
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao alterar Identity para LocalSystem do pool da aplicação.", ex);
            }
        }

        private void AtualizarIdleTimeOutParaZeroDoPool(string NomeDoPool)
        {
            try
            {
                AgenteLog.Escrever("Alterando o Idle Time-out (minutes) para Zero do pool da aplicação.");
                GerenciadorDoIIS.AtualizarIdleTimeOutParaZeroDoPool(NomeDoPool);
                AgenteLog.Escrever(string.Format("Alterado o Idle Time-out (minutes) para Zero do pool da aplicação {0}.", NomeDoPool));
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao alterar o Idle Time-out (minutes) para Zero do pool da aplicação.", ex);
            }
        }

        private void HabilitarDisableOverlappedRecycleDoPool(string NomeDoPool)
        {
            try
            {
                AgenteLog.Escrever("Habilitando o DisableOverlappedRecycle do pool da aplicação.");
                GerenciadorDoIIS.HabilitarDisableOverlappedRecycleDoPool(NomeDoPool);
                AgenteLog.Escrever(string.Format("Habilitado o DisableOverlappedRecycle do pool da aplicação {0}.", NomeDoPool));
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Não foi possível habilitar o DisableOverlappedRecycle do pool da aplicação.", ex);
            }
        }

        #endregion
        
    #region Eventos de Processamento

        /// <summary>
        /// One log line per file result; comSucesso is written as True or False.
        /// </summary>
        private void DepoisDeAdicionarPermissaoArquivo(string arq, string identidade, bool comSucesso)
        {
            AgenteLog.Escrever(string.Format("Permissão de {0} no arquivo {1} com {2}", identidade, arq, comSucesso));
        }

        private void DepoisDeAdicionarPermissaoNaPasta(string pasta, string identidade, bool comSucesso)
        {
            AgenteLog.Escrever(string.Format("Permissão de {0} na pasta {1} com {2}", identidade, pasta, comSucesso));
        }

        /// <summary>
        /// Permission errors are logged as warnings with only the exception message, without the
        /// stack trace.
        /// </summary>
        private void ErroAdicionarPermissao(string descricao, Exception ex)
        {
            AgenteLog.EscreverComAviso(string.Format("{0}. {1}", descricao, ex.Message));
        }

        #endregion

    #region Eventos de Cópia do Copiador

        /// <summary>
        /// Setting Maximum to the file count means one increment per copied file fills the bar
        /// exactly, and resetting Value makes a repeated copy start from zero.
        /// </summary>
        private void copiador_AoIniciarCopia(int quantidadeDeArquivos, string de, string para)
        {
            AgenteLog.Escrever(string.Format("Copiando arquivos (Total: {0}) de {1} para {2}", quantidadeDeArquivos, de, para));
            this.pgbProgressoCopiaArquivos.Maximum = quantidadeDeArquivos;
            this.pgbProgressoCopiaArquivos.Value = 0;
        }

        private void copiador_DepoisDeCopiarArquivo(FileInfo arquivo)
        {
            this.pgbProgressoCopiaArquivos.Value++;
        }

        private void copiador_AoTerminarCopia()
        {
            // The final count is the bar's value, which is the number of DepoisDeCopiarArquivo
            // notifications received.
            AgenteLog.Escrever(string.Format("Copia dos arquivos concluída. ({0})", pgbProgressoCopiaArquivos.Value));
        }

        /// <summary>
        /// Errors on single files arrive here and are only logged.
        /// </summary>
        private void copiador_AoOcorrerErroNaCopiaDeArquivo(Exception ex)
        {
            AgenteLog.EscreverComExcecao("Erro ao copiar aquivo", ex);
        }
    #endregion
        
        #region Criar Diretorios
        
        /// <summary>
        /// Creates each listed directory that does not exist yet; an exception ends the loop at the
        /// first failing entry, so later entries are not created.
        /// </summary>
        private void CriarDiretorios(List<String> Diretorios)
        {
            /// Cria os diretórios informados que ainda não existem.
            AgenteLog.Escrever("Criando diretórios da aplicação.");
            try
            {
                foreach (string Diretorio in Diretorios)
                {
                    if (!System.IO.Directory.Exists(Diretorio))
                    {
                        System.IO.Directory.CreateDirectory(Diretorio);
                    }
                }
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao criar diretório.", ex);
            }
            AgenteLog.Escrever("Diretórios da aplicação criados com sucesso.");
        }
        #endregion
        
        #region Arquivos de Configuração

        /// <summary>
        /// Deletes the stored record of the previously installed application through Arquivista;
        /// called only on install, before copying.
        /// </summary>
        private void RemoverAplicacaoGuardada()
        {
            Arquivista arquivista = new Arquivista();
            arquivista.RemoverConfiguracoes();
        }

        /// <summary>
        /// Records the chosen service type, site and application through Arquivista. The combos are
        /// read as they stand, so for a Windows install they hold whatever was last selected, or
        /// empty strings.
        /// </summary>
        private void GuardarAplicacaoInstalada()
        {
            try
            {
                //sobe o arquivo com os dados da aplicação guardada
                Arquivista arquivista = new Arquivista();
                arquivista.TipoDeServico = this.ObterTipoDeServico();
                arquivista.NomeDoSite = this.SelecaoSiteSelecionado();
                arquivista.NomeDaAplicacao = this.SelecaoAplicacaoSelecionada();
                arquivista.SalvarConfiguracoes();
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao salvar o arquivo de aplicação do Serviço do eSocial.", ex);
            }
        }

        /// <summary>
        /// Values of all appSettings keys starting with "Insub", added on update to
        /// Copiador.ArquivosNaoSubstituiveis.
        /// </summary>
        private List<string> BuscarArquivosInsubstituiveis()
        {
            return BuscarValoresDasChavesDeConfiguracao("Insub");
        }

        /// <summary>
        /// Merge handler for authentication.config that acts only when the upper-cased destination
        /// path contains PORTALRH. It loads the file with whitespace kept and no XmlResolver, so
        /// external references are not fetched. It then replaces the first forms element found
        /// anywhere with a new one whose loginUrl is ~/Account/Login and whose timeout, when the old
        /// element has one, is copied from it. Other attributes and children of the old element are
        /// not carried over, and the file is saved only when a forms element exists.
        /// </summary>
        private void EventHandlerMergeAuthentication(FileInfo arquivo, string destino)
        {
            string nomeDaAplicacao = destino.ToUpper();
            if (nomeDaAplicacao.Contains("PORTALRH"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.PreserveWhitespace = true;
                xmlDoc.Load(destino);

                XmlElement root = xmlDoc.DocumentElement;
                XmlNode forms = root.SelectSingleNode("//forms");

                if (forms != null)
                {
                    XmlElement forms2 = xmlDoc.CreateElement("forms");
                    forms2.SetAttribute("loginUrl", "~/Account/Login");
                    if (forms.Attributes["timeout"] != null)
                        forms2.SetAttribute("timeout", forms.Attributes["timeout"].Value);

                    root.ReplaceChild(forms2, forms);
                    xmlDoc.Save(destino);
                }
            }
        }

        /// <summary>
        /// Maps the file name authentication.config to its merge handler in the dictionary owned by
        /// the Copiador.
        /// </summary>
        private void CarregarArquivosMerge(Dictionary<string, EventHandlerMergeArquivo> arquivos)
        {
            arquivos.Add("authentication.config", EventHandlerMergeAuthentication);
        }

        /// <summary>
        /// Builds the appSettings prefix for a permission type. The work suffix is always P, so
        /// ContaComputador gives "PerC" + "P" + "-" = "PerCP-", Administrativo gives "PerAP-" and
        /// Trabalho gives "PerPP-". Any other value leaves the key empty, and the prefix becomes
        /// just "-".
        /// </summary>
        private List<string> BuscarValoresPermissao(TipoPermissao tipo)
        {
            string chave, chaveTrabalho;
            chave = "";
            chaveTrabalho = "";

            chaveTrabalho = "P";

            switch (tipo)
            {
                case TipoPermissao.Administrativo:
                    chave = "PerA" + chaveTrabalho;
                    break;
                case TipoPermissao.ContaComputador:
                    chave = "PerC" + chaveTrabalho;
                    break;
                case TipoPermissao.Trabalho:
                    chave = "PerP" + chaveTrabalho;
                    break;
            }

            return BuscarValoresDasChavesDeConfiguracao(chave + "-");
        }

        /// <summary>
        /// Returns the values of every appSettings key that starts with the prefix, in AllKeys
        /// order. StartsWith here is case-sensitive: with keys PerCP-1 and PerCP-2 both values come
        /// back, but percp-3 does not. No match gives an empty list.
        /// </summary>
        private List<string> BuscarValoresDasChavesDeConfiguracao(string inicioChave)
        {
            List<string> valores = new List<string>();
            var chaves = ConfigurationManager.AppSettings.AllKeys.Where(x => x.StartsWith(inicioChave));

            if (chaves != null)
            {
                foreach (var chave in chaves)
                {
                    valores.Add(ConfigurationManager.AppSettings[chave]);
                }
            }
            return valores;
        }

        /// <summary>
        /// Name of the configuration file that receives the connection string: WebConfig for IIS,
        /// AppConfig for a Windows service, both from Arquivos.
        /// </summary>
        private string ArquivoDeConfiguracaoDaAplicacaoSelecionada()
        {
            //Caso o usuario selecione a instalação IIS
            if (ObterTipoDeServico() == TipoDeServicoDoeSocial.ServicoIIS)
                return new Alledor.Utils.Base.Configuracao.Arquivos().WebConfig;

            return new Alledor.Utils.Base.Configuracao.Arquivos().AppConfig;
        }


        /// <summary>
        /// Checks the connection again and, only if it is valid, writes its connection string into
        /// the selected configuration file under the target folder. Failures are logged and the
        /// wizard still advances.
        /// </summary>
        private void SalvarDadosDeConexao()
        {
            /// Cria o arquivo Web.Config com a string de conexão de acordo com os parametros informados.
            if (ctlConexaoGeral.ConexaoValida())
            {
                try
                {
                    ConexaoDeBancoDeDados ConexaoUtilizada = ctlConexaoGeral.ConexaoDoBanco();
                    SalvarConnectionStrings(ConexaoUtilizada, this.CaminhoFisicoDaAplicacaoSelecionada(), this.ArquivoDeConfiguracaoDaAplicacaoSelecionada());
                }
                catch (Exception ex)
                {
                    AgenteLog.EscreverComExcecao("Erro ao salvar a ConnectionStrings", ex);
                }
            }
        }

        /// <summary>
        /// Loads the existing settings from the target folder, overwrites the environment, the
        /// monitoring interval in seconds, the log switch and the log folder from the preferences
        /// control, and saves them back. The environment value must parse as an int, and the
        /// interval is truncated to an int. Returns false after logging any failure.
        /// </summary>
        private bool SalvarUserSettings()
        {
            /// Grava no diretorio da instalação todas as configurações do usuario.
            try
            {
                AgenteLog.Escrever("Salvando preferências do usuário.");
                Alledor.Utils.Base.Entidades.UserSettings userSettings = GerenciadorDeConfiguracao.BuscarUserSettings(this.CaminhoFisicoDaAplicacaoSelecionada());
                userSettings.IdentificacaoDoAmbiente = int.Parse(ctlPreferencias.cmbAmbiente.SelectedValue.ToString());
                userSettings.IntervaloDeMonitoracaoDeEventosEmSegundos = (int)ctlPreferencias.nudIntervalo.Value;
                userSettings.GerarLogs = ctlPreferencias.ObterUserSettings().GerarLogs;
                userSettings.DiretorioDeLogs = ctlPreferencias.DiretorioDeLogs;
                GerenciadorDeConfiguracao.SalvarUserSettings(this.CaminhoFisicoDaAplicacaoSelecionada(), userSettings);

                AgenteLog.Escrever("Salvamento concluído das preferências do usuário.");

                return true;
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao salvar as preferências do usuário.", ex);
                return false;
            }
        }

        #endregion

        #region Montar Mensagem de Finalização

        /// <summary>
        /// Chooses the completion text by mode; it is shown in lblMensagem on the final page.
        /// </summary>
        private void MontarTextoFinalizacao()
        {
            if (this.Modo == ModoOperante.Atualizar)
            {
                lblMensagem.Text = string.Format("A Atualização do Serviço do eSocial da Alledor foi concluída.{0}Quaisquer alterações nas configurações podem ser feitas pelo Configurador do SRHeSocial da Alledor.", Environment.NewLine);
            }
            else
            {
                lblMensagem.Text = string.Format("A Instalação do Serviço do eSocial da Alledor foi concluída. Quaisquer alterações nas configurações informadas podem ser feitas pelo Configurador SRHeSocial da Alledor bem como as atualizações pelo Atualizador SRHeSocial.");
            }
        }

        #endregion

        #region Eventos da Tela

        private void btnProximo_Click(object sender, EventArgs e)
        {
            ProximoPasso();
        }

        private void btnVoltar_Click(object sender, EventArgs e)
        {
            VoltarPasso();
        }

        /// <summary>
        /// Closing from the last page just closes the logs. From any other page the user must
        /// confirm, and any answer but Yes cancels the close. With ForcarFechamento set, this
        /// handler does nothing, not even closing the logs.
        /// </summary>
        private void FormSRHeSocial_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.ForcarFechamento)
            {
                if (this.Passo == tbcSRHeSocial.TabCount - 1)
                {
                    //Fechamento normal.
                    EncerrarLogs();
                }
                else
                {
                    if (Mensagem.PerguntaAviso(string.Format("A {0} não foi concluída. Deseja encerrar a aplicação ?", this.Modo == ModoOperante.Instalar ? "instalação" : "atualização")) != System.Windows.Forms.DialogResult.Yes)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        AgenteLog.EscreverComAviso("Processo finalizado pelo usuário.");
                        EncerrarLogs();
                    }

                }
            }
        }

        /// <summary>
        /// ForcarFechamento is set before Close so FormSRHeSocial_FormClosing skips its
        /// confirmation.
        /// </summary>
        private void FecharFormulario()
        {
            this.ForcarFechamento = true;
            this.Close();
        }

        /// <summary>
        /// Runs the whole process from the selection page. The first ProximoPasso moves from 0 to 1
        /// and repaints the processing page, and the action panel stays disabled while
        /// IniciarProcessamento blocks. Update then sets Passo to 4, so the second ProximoPasso
        /// only builds the final text and lands on 5. Install instead moves from 1 to 2, the
        /// connection page. Iniciar is then hidden, leaving only the step buttons.
        /// </summary>
        private void btnIniciar_Click(object sender, EventArgs e)
        {
            if (this.ValidarSelecaoDaAplicacao())
            {
                this.PodeProsseguir = true;
                this.ProximoPasso();

                pnlAcoes.Enabled = false;
                IniciarProcessamento();
                pnlAcoes.Enabled = true;

                if (Modo == ModoOperante.Atualizar)
                {
                    Passo = 4;
                }
                this.PodeProsseguir = true;
                this.ProximoPasso();
                btnIniciar.Visible = false;
            }
        }

        /// <summary>
        /// On install, the chosen target is recorded before the logs are closed. The log file is
        /// opened afterwards if requested, and the form then closes without confirmation.
        /// </summary>
        private void btnConcluido_Click(object sender, EventArgs e)
        {
            if (this.Modo == ModoOperante.Instalar)
            {
                GuardarAplicacaoInstalada();
            }

            EncerrarLogs();

            if (chkMostrarLog.Checked)
            {
                AbrirArquivoDeLog();
            }

            FecharFormulario();
        }

        #endregion

        /// <summary>
        /// Handler wired to the site combo: it reloads the application list for the new site, which
        /// also drops any earlier application selection.
        /// </summary>
        private void cmbSelecaoSites_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            cmbSelecaoServicoeSocial.Items.Clear();
            this.MontarComboDeSelecaoDasAplicacaoes();
        }

        /// <summary>
        /// Fires both when the IIS radio is checked and when it is unchecked, because the radios
        /// share a group. The IIS panel follows the radio, and the site list reloads every time IIS
        /// is chosen.
        /// </summary>
        private void rbtServicoIIS_CheckedChanged(object sender, EventArgs e)
        {
            pnlServicoIIS.Enabled = rbtServicoIIS.Checked;
            if (pnlServicoIIS.Enabled)
            {
                MontarComboDeSelecaoDeSite();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Tabs are added in the order selection, processing, connection,
        /// certificate, preferences, finished, which fixes the indices Passo uses. The Windows
        /// radio starts checked and the IIS panel disabled. Próximo, Voltar and Fechar start
        /// hidden, and Próximo and Fechar share the Iniciar button's position.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSRHeSocial));
            this.tbcSRHeSocial = new TabControl();
            this.tabSelecao = new TabPage();
            this.rbtServicoIIS = new RadioButton();
            this.pnlServicoIIS = new GroupBox();
            this.lblSelecaoPortal = new Label();
            this.lblSelecaoSites = new Label();
            this.cmbSelecaoServicoeSocial = new ComboBox();
            this.cmbSelecaoSites = new ComboBox();
            this.rbtServicoWindows = new RadioButton();
            this.tabProcessamento = new TabPage();
            this.pgbProgressoCopiaArquivos = new ProgressBar();
            this.tabConexao = new TabPage();
            this.label1 = new Label();
            this.ctlConexaoGeral = new Alledor.Utils.Controles.Conexao();
            this.tabCertificado = new TabPage();
            this.ctlCertificadoDigital = new Alledor.Utils.Controles.CertificadoDigital();
            this.label2 = new Label();
            this.tabSeguranca = new TabPage();
            this.ctlPreferencias = new Alledor.Utils.Controles.Preferencias();
            this.label3 = new Label();
            this.tabConcluido = new TabPage();
            this.chkMostrarLog = new CheckBox();
            this.lblMensagem = new Label();
            this.pnlCobertor = new Panel();
            this.pictureBox1 = new PictureBox();
            this.picLogoAlledor = new PictureBox();
            this.pnlAcoes = new Panel();
            this.btnVoltar = new Button();
            this.btnIniciar = new Button();
            this.btnProximo = new Button();
            this.btnConcluido = new Button();
            this.tbcSRHeSocial.SuspendLayout();
            this.tabSelecao.SuspendLayout();
            this.pnlServicoIIS.SuspendLayout();
            this.tabProcessamento.SuspendLayout();
            this.tabConexao.SuspendLayout();
            this.tabCertificado.SuspendLayout();
            this.tabSeguranca.SuspendLayout();
            this.tabConcluido.SuspendLayout();
            this.pnlCobertor.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.picLogoAlledor)).BeginInit();
            this.pnlAcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcSRHeSocial
            // 
            this.tbcSRHeSocial.Appearance = TabAppearance.Buttons;
            this.tbcSRHeSocial.Controls.Add(this.tabSelecao);
            this.tbcSRHeSocial.Controls.Add(this.tabProcessamento);
            this.tbcSRHeSocial.Controls.Add(this.tabConexao);
            this.tbcSRHeSocial.Controls.Add(this.tabCertificado);
            this.tbcSRHeSocial.Controls.Add(this.tabSeguranca);
            this.tbcSRHeSocial.Controls.Add(this.tabConcluido);
            this.tbcSRHeSocial.Location = new System.Drawing.Point(0, 47);
            this.tbcSRHeSocial.Name = "tbcSRHeSocial";
            this.tbcSRHeSocial.SelectedIndex = 0;
            this.tbcSRHeSocial.Size = new System.Drawing.Size(527, 321);
            this.tbcSRHeSocial.TabIndex = 0;
            // 
            // tabSelecao
            // 
            this.tabSelecao.BackColor = System.Drawing.SystemColors.Control;
            this.tabSelecao.Controls.Add(this.rbtServicoIIS);
            this.tabSelecao.Controls.Add(this.pnlServicoIIS);
            this.tabSelecao.Controls.Add(this.rbtServicoWindows);
            this.tabSelecao.Location = new System.Drawing.Point(4, 25);
            this.tabSelecao.Name = "tabSelecao";
            this.tabSelecao.Padding = new System.Windows.Forms.Padding(3);
            this.tabSelecao.Size = new System.Drawing.Size(519, 292);
            this.tabSelecao.TabIndex = 0;
            this.tabSelecao.Text = "Alpha";
            // 
            // rbtServicoIIS
            // 
            this.rbtServicoIIS.AutoSize = true;
            this.rbtServicoIIS.Location = new System.Drawing.Point(45, 113);
            this.rbtServicoIIS.Name = "rbtServicoIIS";
            this.rbtServicoIIS.Size = new System.Drawing.Size(92, 17);
            this.rbtServicoIIS.TabIndex = 17;
            this.rbtServicoIIS.Text = "Serviço do IIS";
            this.rbtServicoIIS.UseVisualStyleBackColor = true;
            this.rbtServicoIIS.CheckedChanged += new System.EventHandler(this.rbtServicoIIS_CheckedChanged);
            // 
            // pnlServicoIIS
            // 
            this.pnlServicoIIS.Controls.Add(this.lblSelecaoPortal);
            this.pnlServicoIIS.Controls.Add(this.lblSelecaoSites);
            this.pnlServicoIIS.Controls.Add(this.cmbSelecaoServicoeSocial);
            this.pnlServicoIIS.Controls.Add(this.cmbSelecaoSites);
            this.pnlServicoIIS.Enabled = false;
            this.pnlServicoIIS.Location = new System.Drawing.Point(53, 136);
            this.pnlServicoIIS.Name = "pnlServicoIIS";
            this.pnlServicoIIS.Size = new System.Drawing.Size(364, 87);
            this.pnlServicoIIS.TabIndex = 16;
            this.pnlServicoIIS.TabStop = false;
            // 
            // lblSelecaoPortal
            // 
            this.lblSelecaoPortal.AutoSize = true;
            this.lblSelecaoPortal.Location = new System.Drawing.Point(11, 57);
            this.lblSelecaoPortal.Name = "lblSelecaoPortal";
            this.lblSelecaoPortal.Size = new System.Drawing.Size(54, 13);
            this.lblSelecaoPortal.TabIndex = 21;
            this.lblSelecaoPortal.Text = "Aplicação";
            // 
            // lblSelecaoSites
            // 
            this.lblSelecaoSites.AutoSize = true;
            this.lblSelecaoSites.Location = new System.Drawing.Point(40, 28);
            this.lblSelecaoSites.Name = "lblSelecaoSites";
            this.lblSelecaoSites.Size = new System.Drawing.Size(25, 13);
            this.lblSelecaoSites.TabIndex = 20;
            this.lblSelecaoSites.Text = "Site";
            // 
            // cmbSelecaoServicoeSocial
            // 
            this.cmbSelecaoServicoeSocial.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSelecaoServicoeSocial.FormattingEnabled = true;
            this.cmbSelecaoServicoeSocial.Location = new System.Drawing.Point(71, 52);
            this.cmbSelecaoServicoeSocial.Name = "cmbSelecaoServicoeSocial";
            this.cmbSelecaoServicoeSocial.Size = new System.Drawing.Size(278, 21);
            this.cmbSelecaoServicoeSocial.TabIndex = 19;
            // 
            // cmbSelecaoSites
            // 
            this.cmbSelecaoSites.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSelecaoSites.FormattingEnabled = true;
            this.cmbSelecaoSites.Location = new System.Drawing.Point(71, 25);
            this.cmbSelecaoSites.Name = "cmbSelecaoSites";
            this.cmbSelecaoSites.Size = new System.Drawing.Size(278, 21);
            this.cmbSelecaoSites.TabIndex = 18;
            this.cmbSelecaoSites.SelectedIndexChanged += new System.EventHandler(this.cmbSelecaoSites_SelectedIndexChanged_1);
            // 
            // rbtServicoWindows
            // 
            this.rbtServicoWindows.AutoSize = true;
            this.rbtServicoWindows.Checked = true;
            this.rbtServicoWindows.Location = new System.Drawing.Point(45, 81);
            this.rbtServicoWindows.Name = "rbtServicoWindows";
            this.rbtServicoWindows.Size = new System.Drawing.Size(202, 17);
            this.rbtServicoWindows.TabIndex = 15;
            this.rbtServicoWindows.TabStop = true;
            this.rbtServicoWindows.Text = "Serviço do Windows (Recomendado)";
            this.rbtServicoWindows.UseVisualStyleBackColor = true;
            // 
            // tabProcessamento
            // 
            this.tabProcessamento.BackColor = System.Drawing.SystemColors.Control;
            this.tabProcessamento.Controls.Add(this.pgbProgressoCopiaArquivos);
            this.tabProcessamento.Location = new System.Drawing.Point(4, 25);
            this.tabProcessamento.Name = "tabProcessamento";
            this.tabProcessamento.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcessamento.Size = new System.Drawing.Size(519, 292);
            this.tabProcessamento.TabIndex = 1;
            this.tabProcessamento.Text = "Beta";
            // 
            // pgbProgressoCopiaArquivos
            // 
            this.pgbProgressoCopiaArquivos.Cursor = Cursors.WaitCursor;
            this.pgbProgressoCopiaArquivos.Location = new System.Drawing.Point(11, 261);
            this.pgbProgressoCopiaArquivos.Name = "pgbProgressoCopiaArquivos";
            this.pgbProgressoCopiaArquivos.Size = new System.Drawing.Size(499, 23);
            this.pgbProgressoCopiaArquivos.TabIndex = 0;
            // 
            // tabConexao
            // 
            this.tabConexao.Controls.Add(this.label1);
            this.tabConexao.Controls.Add(this.ctlConexaoGeral);
            this.tabConexao.Location = new System.Drawing.Point(4, 25);
            this.tabConexao.Name = "tabConexao";
            this.tabConexao.Padding = new System.Windows.Forms.Padding(3);
            this.tabConexao.Size = new System.Drawing.Size(519, 292);
            this.tabConexao.TabIndex = 2;
            this.tabConexao.Text = "Gamma";
            this.tabConexao.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.FlatStyle = FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ImageAlign = ContentAlignment.TopCenter;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(507, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Configurações de Conexão";
            // 
            // ctlConexaoGeral
            // 
            this.ctlConexaoGeral.Location = new System.Drawing.Point(6, 32);
            this.ctlConexaoGeral.Name = "ctlConexaoGeral";
            this.ctlConexaoGeral.Size = new System.Drawing.Size(387, 148);
            this.ctlConexaoGeral.TabIndex = 0;
            // 
            // tabCertificado
            // 
            this.tabCertificado.Controls.Add(this.ctlCertificadoDigital);
            this.tabCertificado.Controls.Add(this.label2);
            this.tabCertificado.Location = new System.Drawing.Point(4, 25);
            this.tabCertificado.Name = "tabCertificado";
            this.tabCertificado.Padding = new System.Windows.Forms.Padding(3);
            this.tabCertificado.Size = new System.Drawing.Size(519, 292);
            this.tabCertificado.TabIndex = 3;
            this.tabCertificado.Text = "Delta";
            this.tabCertificado.UseVisualStyleBackColor = true;
            // 
            // ctlCertificadoDigital
            // 
            this.ctlCertificadoDigital.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.ctlCertificadoDigital.Location = new System.Drawing.Point(8, 30);
            this.ctlCertificadoDigital.MinimumSize = new System.Drawing.Size(502, 207);
            this.ctlCertificadoDigital.Name = "ctlCertificadoDigital";
            this.ctlCertificadoDigital.Size = new System.Drawing.Size(502, 256);
            this.ctlCertificadoDigital.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.FlatStyle = FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ImageAlign = ContentAlignment.TopCenter;
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(507, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Certificado Digital";
            // 
            // tabSeguranca
            // 
            this.tabSeguranca.Controls.Add(this.ctlPreferencias);
            this.tabSeguranca.Controls.Add(this.label3);
            this.tabSeguranca.Location = new System.Drawing.Point(4, 25);
            this.tabSeguranca.Name = "tabSeguranca";
            this.tabSeguranca.Padding = new System.Windows.Forms.Padding(3);
            this.tabSeguranca.Size = new System.Drawing.Size(519, 292);
            this.tabSeguranca.TabIndex = 4;
            this.tabSeguranca.Text = "Épsilon";
            this.tabSeguranca.UseVisualStyleBackColor = true;
            // 
            // ctlPreferencias
            // 
            this.ctlPreferencias.DiretorioDeLogs = "";
            this.ctlPreferencias.Location = new System.Drawing.Point(8, 30);
            this.ctlPreferencias.MaximumSize = new System.Drawing.Size(502, 207);
            this.ctlPreferencias.MinimumSize = new System.Drawing.Size(502, 207);
            this.ctlPreferencias.Name = "ctlPreferencias";
            this.ctlPreferencias.Size = new System.Drawing.Size(502, 207);
            this.ctlPreferencias.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.FlatStyle = FlatStyle.Flat;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ImageAlign = ContentAlignment.TopCenter;
            this.label3.Location = new System.Drawing.Point(6, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(507, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "Preferências";
            // 
            // tabConcluido
            // 
            this.tabConcluido.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabConcluido.Controls.Add(this.chkMostrarLog);
            this.tabConcluido.Controls.Add(this.lblMensagem);
            this.tabConcluido.Location = new System.Drawing.Point(4, 25);
            this.tabConcluido.Name = "tabConcluido";
            this.tabConcluido.Padding = new System.Windows.Forms.Padding(3);
            this.tabConcluido.Size = new System.Drawing.Size(519, 292);
            this.tabConcluido.TabIndex = 7;
            this.tabConcluido.Text = "Zeta";
            // 
            // chkMostrarLog
            // 
            this.chkMostrarLog.AutoSize = true;
            this.chkMostrarLog.Checked = true;
            this.chkMostrarLog.CheckState = CheckState.Checked;
            this.chkMostrarLog.Location = new System.Drawing.Point(29, 253);
            this.chkMostrarLog.Name = "chkMostrarLog";
            this.chkMostrarLog.Size = new System.Drawing.Size(91, 17);
            this.chkMostrarLog.TabIndex = 2;
            this.chkMostrarLog.Text = "Visualizar Log";
            this.chkMostrarLog.UseVisualStyleBackColor = true;
            // 
            // lblMensagem
            // 
            this.lblMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMensagem.Location = new System.Drawing.Point(26, 20);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(468, 252);
            this.lblMensagem.TabIndex = 0;
            this.lblMensagem.Text = "Message in a bottle";
            this.lblMensagem.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlCobertor
            // 
            this.pnlCobertor.BackColor = System.Drawing.SystemColors.Control;
            this.pnlCobertor.Controls.Add(this.pictureBox1);
            this.pnlCobertor.Controls.Add(this.picLogoAlledor);
            this.pnlCobertor.Location = new System.Drawing.Point(0, 0);
            this.pnlCobertor.Name = "pnlCobertor";
            this.pnlCobertor.Size = new System.Drawing.Size(525, 42);
            this.pnlCobertor.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = SRHeSocial.Properties.Resources.Logo_eSocial;
            this.pictureBox1.Location = new System.Drawing.Point(452, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(71, 21);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // picLogoAlledor
            // 
            this.picLogoAlledor.Image = ((System.Drawing.Image)(resources.GetObject("picLogoAlledor.Image")));
            this.picLogoAlledor.InitialImage = null;
            this.picLogoAlledor.Location = new System.Drawing.Point(165, 2);
            this.picLogoAlledor.Name = "picLogoAlledor";
            this.picLogoAlledor.Size = new System.Drawing.Size(201, 39);
            this.picLogoAlledor.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLogoAlledor.TabIndex = 1;
            this.picLogoAlledor.TabStop = false;
            // 
            // pnlAcoes
            // 
            this.pnlAcoes.BackColor = System.Drawing.SystemColors.Control;
            this.pnlAcoes.Controls.Add(this.btnVoltar);
            this.pnlAcoes.Controls.Add(this.btnIniciar);
            this.pnlAcoes.Controls.Add(this.btnProximo);
            this.pnlAcoes.Controls.Add(this.btnConcluido);
            this.pnlAcoes.ForeColor = System.Drawing.Color.Black;
            this.pnlAcoes.ImeMode = ImeMode.NoControl;
            this.pnlAcoes.Location = new System.Drawing.Point(1, 369);
            this.pnlAcoes.Name = "pnlAcoes";
            this.pnlAcoes.Size = new System.Drawing.Size(525, 51);
            this.pnlAcoes.TabIndex = 4;
            // 
            // btnVoltar
            // 
            this.btnVoltar.Location = new System.Drawing.Point(325, 15);
            this.btnVoltar.Name = "btnVoltar";
            this.btnVoltar.Size = new System.Drawing.Size(75, 22);
            this.btnVoltar.TabIndex = 4;
            this.btnVoltar.TabStop = false;
            this.btnVoltar.Text = "Voltar";
            this.btnVoltar.UseVisualStyleBackColor = true;
            this.btnVoltar.Visible = false;
            this.btnVoltar.Click += new System.EventHandler(this.btnVoltar_Click);
            // 
            // btnIniciar
            // 
            this.btnIniciar.Location = new System.Drawing.Point(406, 15);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(75, 22);
            this.btnIniciar.TabIndex = 0;
            this.btnIniciar.Text = " Go !";
            this.btnIniciar.UseVisualStyleBackColor = true;
            this.btnIniciar.Click += new System.EventHandler(this.btnIniciar_Click);
            // 
            // btnProximo
            // 
            this.btnProximo.Location = new System.Drawing.Point(406, 15);
            this.btnProximo.Name = "btnProximo";
            this.btnProximo.Size = new System.Drawing.Size(75, 22);
            this.btnProximo.TabIndex = 5;
            this.btnProximo.Text = "Próximo";
            this.btnProximo.UseVisualStyleBackColor = true;
            this.btnProximo.Visible = false;
            this.btnProximo.Click += new System.EventHandler(this.btnProximo_Click);
            // 
            // btnConcluido
            // 
            this.btnConcluido.Location = new System.Drawing.Point(406, 15);
            this.btnConcluido.Name = "btnConcluido";
            this.btnConcluido.Size = new System.Drawing.Size(75, 22);
            this.btnConcluido.TabIndex = 6;
            this.btnConcluido.Text = "Fechar";
            this.btnConcluido.UseVisualStyleBackColor = true;
            this.btnConcluido.Visible = false;
            this.btnConcluido.Click += new System.EventHandler(this.btnConcluido_Click);
            // 
            // FormSRHeSocial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(526, 424);
            this.Controls.Add(this.pnlCobertor);
            this.Controls.Add(this.tbcSRHeSocial);
            this.Controls.Add(this.pnlAcoes);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormSRHeSocial";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SRHeSocial";
            this.FormClosing += new FormClosingEventHandler(this.FormSRHeSocial_FormClosing);
            this.Load += new System.EventHandler(this.FormSRHeSocial_Load);
            this.tbcSRHeSocial.ResumeLayout(false);
            this.tabSelecao.ResumeLayout(false);
            this.tabSelecao.PerformLayout();
            this.pnlServicoIIS.ResumeLayout(false);
            this.pnlServicoIIS.PerformLayout();
            this.tabProcessamento.ResumeLayout(false);
            this.tabConexao.ResumeLayout(false);
            this.tabCertificado.ResumeLayout(false);
            this.tabSeguranca.ResumeLayout(false);
            this.tabConcluido.ResumeLayout(false);
            this.tabConcluido.PerformLayout();
            this.pnlCobertor.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.picLogoAlledor)).EndInit();
            this.pnlAcoes.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

/*
 * Drives a step-by-step wizard that installs or updates up to three web applications (Portal,
 * Solicitações, Quiosque) on one chosen IIS site. The first click on btnIniciar validates the site
 * and application choices, then runs all file, permission and service work in one synchronous
 * pass. The later pages (database, SMTP, authentication, colours, Acerto do Ponto) each validate
 * in AntesProximoPasso and write to the application folders in DepoisProximoPasso. Passo holds the
 * current step and doubles as the index of the tab shown. Every folder path is read from IIS again
 * on each call, using the current combo selections, so those selections must not change once
 * processing starts.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alledor.Utils.Aplicacao;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Base.Entidades.Enumeradores;
using Alledor.Utils.Gerenciador.Parceiros;
using Alledor.Utils.Gerenciador.Servicos;
using SRHWeb.Configuracao;

namespace SRHWeb {
    public partial class FormSRHWeb : FormSRHWebBase {
        #region Campos
        /// <summary>
        /// Current wizard step, from 0 to 7. ProximoPasso and VoltarPasso copy it straight into
        /// tbcSrhWeb.SelectedIndex, so step N is always tab N (0 selection, 1 processing, 2 to 6
        /// settings, 7 finish).
        /// </summary>
        private int Passo { get; set; }
        /// <summary>
        /// Result flag shared by AntesProximoPasso and DepoisProximoPasso. Each resets it to true
        /// and then lowers it when its check or save fails; ProximoPasso advances only if it is
        /// still true after both.
        /// </summary>
        private bool PodeProsseguir { get; set; }
        /// <summary>
        /// When true, FormSRHWeb_FormClosing skips both the exit prompt and EncerrarLogs. Only
        /// FecharFormulario sets it, so every programmatic close goes through that method.
        /// </summary>
        private bool ForcarFechamento { get; set; }
        #endregion

        #region Construtores
        public FormSRHWeb() {
            InitializeComponent();
        }
        #endregion

        #region Eventos
        private void FormSRHWeb_Load(object sender, EventArgs e) {
            // At design time the panel sits below the client area (y 386 on a 379-high client). It
            // holds the logo and the step label and was added to Controls before tbcSrhWeb, so it
            // is above it in z-order. Moving it to the top makes it overlap most of the tab
            // control's button strip, which starts at y 57. Steps can then change only through the
            // wizard buttons, not by clicking tabs.
            pnlCobertor.Location = new Point(0, 0);
            pnlCobertor.BackColor = Color.White;

            InicializarFormulario();

            // If the minimum requirements fail, the form is closed by force, so no exit prompt and
            // no log shutdown happen from FormClosing.
            if(!PreencheOsRequisitos()) {
                AgenteLog.EscreverComErro("Falha ao iniciar a aplicação: Requisitos mínimos não preenchidos.");
                FecharFormulario();
                return;
            }

            // Step 0 is the selection tab. btnIniciar_Click is the only way out of it.
            Passo = 0;
            PodeProsseguir = false;

            // The site list must be filled before PreencherSiteEAplicacoes runs in update mode,
            // because that method looks up NomeDoSite among these items.
            MontarComboDeSelecaoDeSite();

            // The kiosk combo and its label live in one panel. Hiding the panel when the kiosk is
            // unused keeps its combo empty, and the validation relies on that empty value.
            pnlSelecaoQuiosque.Visible = UsaQuiosque;
            DefinirTipoAplicacaoParaCtlDeAutenticacao();

            // In install mode the colour pickers start from the configured HTML defaults. In
            // update mode they keep their designer values, and SalvarCores writes nothing then.
            if(Modo == ModoOperante.Instalacao) {
                btnIniciar.Text = "Instalar";
                Text = "Instalador SRHWeb";

                ctlPalhetaPrimaria.Cor = ColorTranslator.FromHtml(ConfigApp.CorPrimariaPadrao);
                ctlPalhetaSecundaria.Cor = ColorTranslator.FromHtml(ConfigApp.CorSecundariaPadrao);
                ctlPalhetaMenu.Cor = ColorTranslator.FromHtml(ConfigApp.CorMenuPadrao);
            }
            else {
                btnIniciar.Text = "Atualizar";
                Text = "Atualizador SRHWeb";

                // Update mode does not let the user choose. The site and applications recorded
                // earlier must all be present in the combos, or the form closes.
                if(!PreencherSiteEAplicacoes()) {
                    AgenteLog.EscreverComErro("Não é possível prosseguir com a atualização pois as aplicações arquivadas não foram encontradas");
                    FecharFormulario();
                }
            }
        }

        /// <summary>
        /// Selects and locks the recorded site and application names, checking only the
        /// applications whose Usa flag is set. It returns false after logging and showing a message
        /// on the first name that is missing. Any exception gives the same false result with a
        /// generic message.
        /// </summary>
        private bool PreencherSiteEAplicacoes() {
            try {
                if(cmbSelecaoSites.Items.Contains(NomeDoSite)) {
                    // Setting SelectedItem fires cmbSelecaoSites_SelectedIndexChanged, which fills
                    // the three application combos for this site. That is why the Contains checks
                    // below can find the application names.
                    cmbSelecaoSites.SelectedItem = NomeDoSite;
                    cmbSelecaoSites.Enabled = false;

                    if(UsaPortal) {
                        if(cmbSelecaoPortal.Items.Contains(NomeAppPortal)) {
                            cmbSelecaoPortal.SelectedItem = NomeAppPortal;
                            cmbSelecaoPortal.Enabled = false;
                        }
                        else {
                            AgenteLog.EscreverComErro(String.Format("Não foi possível encontrar a aplição {0} para o Portal de RH", NomeAppPortal));
                            Mensagem.OkEmFalha(String.Format("Não foi possível encontrar a aplição {0} para o Portal de RH", NomeAppPortal));
                            return false;
                        }
                    }

                    if(UsaSolicitacoes) {
                        if(cmbSelecaoSolicitacoes.Items.Contains(NomeAppSolicitacoes)) {
                            cmbSelecaoSolicitacoes.SelectedItem = NomeAppSolicitacoes;
                            cmbSelecaoSolicitacoes.Enabled = false;
                        }
                        else {
                            AgenteLog.EscreverComErro(String.Format("Não foi possível encontrar a aplição {0} para a Solicitações de RH", NomeAppSolicitacoes));
                            Mensagem.OkEmFalha(String.Format("Não foi possível encontrar a aplição {0} para a Solicitações de RH", NomeAppSolicitacoes));
                            return false;
                        }
                    }

                    if(UsaQuiosque) {
                        if(cmbSelecaoQuiosque.Items.Contains(NomeAppQuiosque)) {
                            cmbSelecaoQuiosque.SelectedItem = NomeAppQuiosque;
                            cmbSelecaoQuiosque.Enabled = false;
                        }
                        else {
                            AgenteLog.EscreverComErro(String.Format("Não foi possível encontrar a aplição {0} para o Quiosque de RH", NomeAppQuiosque));
                            Mensagem.OkEmFalha(String.Format("Não foi possível encontrar a aplição {0} para o Quiosque de RH", NomeAppQuiosque));
                            return false;
                        }
                    }
                }
                else {
                    AgenteLog.EscreverComErro(String.Format("Não foi possível encontrar o site {0} na listagem", NomeDoSite));
                    Mensagem.OkEmFalha(String.Format("Não foi possível encontrar o WebSite {0}.", NomeDoSite));
                    return false;
                }

                return true;
            }
            catch(Exception exception) {
                AgenteLog.EscreverComExcecao("Erro ao preencher as aplcações", exception);
                Mensagem.OkEmFalha("Ocorreu um erro. Consulte o arquivo de log.");
                return false;
            }
        }

        /// <summary>
        /// Fills the site combo from the IIS site list. An empty or null list leaves the combo
        /// empty and only shows a message, so btnIniciar's validation later stops on "select a
        /// Site".
        /// </summary>
        private void MontarComboDeSelecaoDeSite() {
            cmbSelecaoSites.Items.Clear();

            List<string> sites = GerenciadorServInformacao.Sites();
            if(sites != null && sites.Count > 0) cmbSelecaoSites.Items.AddRange(sites.ToArray());
            else Mensagem.OkEmFalha("Não existem sites disponíveis para continuar.");
        }
        /// <summary>
        /// The same list of applications of the selected site goes into all three combos. This lets
        /// any application be picked for any role; ValidarSelecaoDeAplicacoes then makes the three
        /// choices distinct. The combos are not cleared here, so the caller must clear them first.
        /// </summary>
        private void MontarComboDeSelecaoDasAplicacaoes() {
            List<string> aplicacoes = GerenciadorServInformacao.Aplicacaoes(SelecaoSiteSelecionado());
            if(aplicacoes != null && aplicacoes.Count > 0) {
                var apls = aplicacoes.ToArray();
                cmbSelecaoPortal.Items.AddRange(apls);
                cmbSelecaoSolicitacoes.Items.AddRange(apls);
                cmbSelecaoQuiosque.Items.AddRange(apls);
            }
            else Mensagem.OkEmFalha(String.Format("Não existem aplicações para o site {0}.", SelecaoSiteSelecionado()));
        }

        /// <summary>
        /// Loads the Portal's stored Acerto do Ponto settings into ctlCalculoFA, replacing unusable
        /// directories with defaults under the Portal folder. It runs every time step 6 is entered,
        /// including after going back, so edits on that page that were not yet saved are replaced
        /// by the stored values. It does nothing when the Portal is unused.
        /// </summary>
        private bool MontarCalculoFA() {
            try {

                if(UsaPortal) {
                    ConfiguracaoDoCalculoFa cfg = new ConfiguracaoDoCalculoFa();
                    cfg = GerenciadorConfig.BuscarConfigClienteCalculoFA(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal));

                    // A directory is replaced when it is null, blank or does not exist on disk.
                    // Example: with the Portal at C:\inetpub\wwwroot\PortalRh and missing entries,
                    // logs go to that folder, the console to C:\inetpub\wwwroot\PortalRh\bin and
                    // the maps to C:\inetpub\wwwroot\PortalRh\map.
                    if(cfg.DiretorioDeLogs == null || cfg.DiretorioDeLogs.Trim() == string.Empty || !Directory.Exists(cfg.DiretorioDeLogs))
                        cfg.DiretorioDeLogs = CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal);

                    if(cfg.DiretorioDoConsole == null || cfg.DiretorioDoConsole.Trim() == string.Empty || !Directory.Exists(cfg.DiretorioDoConsole))
                        cfg.DiretorioDoConsole = CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal) + "\\bin";

                    if(cfg.DiretorioDosMaps == null || cfg.DiretorioDosMaps.Trim() == string.Empty || !Directory.Exists(cfg.DiretorioDosMaps))
                        cfg.DiretorioDosMaps = CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal) + "\\map";

                    ctlCalculoFA.MontarConfiguracaoDeCalculoFA(cfg);
                }

                return true;

            }
            catch(Exception exception) {
                AgenteLog.EscreverComExcecao("Erro ao montar as configurações do Acerto do Ponto. Erro: " + exception.Message, exception);
                Mensagem.OkEmFalha("Ocorreu um erro ao buscar as informações do Acerto do Ponto. Erro: " + exception.Message);
                return false;
            }
        }

        #region Selecoões e seus métodos auxiliares
        /// <summary>
        /// Returns String.Empty rather than null when nothing is selected (SelectedIndex -1). All
        /// the checks in ValidarSelecaoDeAplicacoes therefore use IsNullOrEmpty and plain equality.
        /// </summary>
        private string ItemSelecionadoDoCombo(ComboBox cmb) {
            if(cmb.SelectedIndex >= 0) return cmb.SelectedItem.ToString();
            else return String.Empty;
        }
        private string SelecaoSiteSelecionado() {
            return ItemSelecionadoDoCombo(cmbSelecaoSites);
        }
        /// <summary>
        /// Maps an application role to the name chosen in its combo. Any other value, such as
        /// AppsSrhWeb.Raiz, yields an empty string.
        /// </summary>
        private string SelecaoAppSrhWebSelecionada(AppsSrhWeb ap) {
            switch(ap) {
                case AppsSrhWeb.Portal:
                    return ItemSelecionadoDoCombo(cmbSelecaoPortal);
                case AppsSrhWeb.Solicitacoes:
                    return ItemSelecionadoDoCombo(cmbSelecaoSolicitacoes);
                case AppsSrhWeb.Quiosque:
                    return ItemSelecionadoDoCombo(cmbSelecaoQuiosque);
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// AddRange in MontarComboDeSelecaoDasAplicacaoes appends, so the three combos are cleared
        /// first. Otherwise applications of a previously chosen site would stay in the lists.
        /// </summary>
        private void cmbSelecaoSites_SelectedIndexChanged(object sender, EventArgs e) {
            cmbSelecaoPortal.Items.Clear();
            cmbSelecaoSolicitacoes.Items.Clear();
            cmbSelecaoQuiosque.Items.Clear();

            MontarComboDeSelecaoDasAplicacaoes();
        }
        /// <summary>
        /// The shared authentication control is set to Portal only when the Portal is used without
        /// the kiosk. Every other combination, including kiosk-only, sets it to Quiosque.
        /// </summary>
        private void DefinirTipoAplicacaoParaCtlDeAutenticacao() {
            if(UsaPortal && !UsaQuiosque) ctlAutPortalQuiosque.TipoAplicacao = AppsSrhWeb.Portal;
            else ctlAutPortalQuiosque.TipoAplicacao = AppsSrhWeb.Quiosque;
        }

        #endregion

        /// <summary>
        /// Runs once, from btnIniciar_Click, before any change is made. The Portal and Solicitações
        /// choices are always required, while the kiosk choice is required only when UsaQuiosque is
        /// set. The three names must differ, all must share one application pool, and that pool
        /// must run .NET Framework 4. It returns false on the first rule broken, after a warning
        /// message.
        /// </summary>
        private bool ValidarSelecaoDeAplicacoes() {
            #region Validações
            if(String.IsNullOrEmpty(SelecaoSiteSelecionado())) {
                Mensagem.OkEmAviso("É necessário selecionar um Site.");
                return false;
            }

            if(String.IsNullOrEmpty(SelecaoAppSrhWebSelecionada(AppsSrhWeb.Portal))) {
                Mensagem.OkEmAviso("É necessário selecionar uma aplicação para o Portal.");
                return false;
            }

            if(String.IsNullOrEmpty(SelecaoAppSrhWebSelecionada(AppsSrhWeb.Solicitacoes))) {
                Mensagem.OkEmAviso("É necessário selecionar uma aplicação para a Solicitações.");
                return false;
            }

            // With the kiosk unused its combo stays empty. The later equality tests then compare a
            // non-empty name with "" and never match, so they pass.
            if(String.IsNullOrEmpty(SelecaoAppSrhWebSelecionada(AppsSrhWeb.Quiosque)) && UsaQuiosque) {
                Mensagem.OkEmAviso("É necessário selecionar uma aplicação para o Quiosque.");
                return false;
            }

            // The pairwise tests compare exact strings, so two names differing only in letter case
            // count as different applications.
            if(SelecaoAppSrhWebSelecionada(AppsSrhWeb.Portal) == SelecaoAppSrhWebSelecionada(AppsSrhWeb.Solicitacoes)) {
                Mensagem.OkEmAviso("Aplicação do Portal não pode ser a mesma da Solicitações.");
                return false;
            }

            if(SelecaoAppSrhWebSelecionada(AppsSrhWeb.Portal) == SelecaoAppSrhWebSelecionada(AppsSrhWeb.Quiosque)) {
                Mensagem.OkEmAviso("Aplicação do Portal não pode ser a mesma do Quiosque.");
                return false;
            }

            if(SelecaoAppSrhWebSelecionada(AppsSrhWeb.Solicitacoes) == SelecaoAppSrhWebSelecionada(AppsSrhWeb.Portal)) {
                Mensagem.OkEmAviso("Aplicação da Solicitações não pode ser a mesma do Portal.");
                return false;
            }
            if(SelecaoAppSrhWebSelecionada(AppsSrhWeb.Solicitacoes) == SelecaoAppSrhWebSelecionada(AppsSrhWeb.Quiosque)) {
                Mensagem.OkEmAviso("Aplicação da Solicitações não pode ser a mesma do Quiosque.");
                return false;
            }

            if(SelecaoAppSrhWebSelecionada(AppsSrhWeb.Quiosque) == SelecaoAppSrhWebSelecionada(AppsSrhWeb.Portal)) {
                Mensagem.OkEmAviso("Aplicação do Quiosque não pode ser a mesma do Portal.");
                return false;
            }

            if(SelecaoAppSrhWebSelecionada(AppsSrhWeb.Quiosque) == SelecaoAppSrhWebSelecionada(AppsSrhWeb.Solicitacoes)) {
                Mensagem.OkEmAviso("Aplicação do Quiosque não pode ser a mesma da Solicitações.");
                return false;
            }

            // All applications must share one pool because later steps act on the Portal's pool
            // only. GerenciarModo32BitsNoPool changes that pool alone, and the framework version
            // check below looks only at it.
            String poolApp = GerenciadorServInformacao.PoolDaAplicacao(SelecaoSiteSelecionado(), SelecaoAppSrhWebSelecionada(AppsSrhWeb.Portal));
            String poolAppSolic = GerenciadorServInformacao.PoolDaAplicacao(SelecaoSiteSelecionado(), SelecaoAppSrhWebSelecionada(AppsSrhWeb.Solicitacoes));
            if(poolApp != poolAppSolic) {
                Mensagem.OkEmAviso("O Pool de Aplicação deve ser o mesmo para todas as aplicações.");
                return false;
            }

            if(UsaQuiosque) {
                String poolAppQuiosque = GerenciadorServInformacao.PoolDaAplicacao(SelecaoSiteSelecionado(), SelecaoAppSrhWebSelecionada(AppsSrhWeb.Quiosque));
                if(poolApp != poolAppQuiosque) {
                    Mensagem.OkEmAviso("O Pool de Aplicação deve ser o mesmo para todas as aplicações.");
                    return false;
                }
            }

            // This is checked on the Portal's pool alone. It holds for all three applications
            // because the tests above require one shared pool.
            if(GerenciadorServInformacao.VersaoDoFrameworkNoPoolDeAplicacao(poolApp) != VersaoDotNetFramework.Versao_4) {
                Mensagem.OkEmAviso("O Pool de Aplicação para as aplicações Web da Alledor precisam usar a versão 4.0 do Framework .Net");
                return false;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Sets the footer label for the step just entered. Some steps also prepare their page:
        /// step 4 renames the authentication tab to match the kiosk setting, step 6 reloads
        /// ctlCalculoFA from disk, and step 7 words the log checkbox by mode.
        /// </summary>
        private void AtribuirDescricaoDaEtapa() {
            switch(Passo) {
                case 1:
                    if(Modo == ModoOperante.Instalacao) lblDescricaoEtapa.Text = "Instalando";
                    else if(Modo == ModoOperante.Atualizacao) lblDescricaoEtapa.Text = "Atualizando";
                    break;
                case 2:
                    lblDescricaoEtapa.Text = "Conexão de Banco de Dados";
                    break;
                case 3:
                    lblDescricaoEtapa.Text = "Servidor SMTP";
                    break;
                case 4:
                    lblDescricaoEtapa.Text = "Segurança";
                    if(UsaQuiosque) tabAutPortalQuiosque.Text = "Autenticação do Portal e Quiosque";
                    else tabAutPortalQuiosque.Text = "Autenticação do Portal";
                    break;
                case 5:
                    lblDescricaoEtapa.Text = "Cores do Portal";
                    break;
                case 6:
                    // MontarCalculoFA shows its own error message on failure. Its false result
                    // does not stop the step change.
                    lblDescricaoEtapa.Text = "Acerto do Ponto";
                    MontarCalculoFA();
                    break;
                case 7:
                    lblDescricaoEtapa.Text = "Finalização";
                    if(Modo == ModoOperante.Instalacao) chkMostrarLog.Text = "Mostrar log da instalação";
                    else if(Modo == ModoOperante.Atualizacao) chkMostrarLog.Text = "Mostar log da atualização";
                    break;
            }
        }

        /// <summary>
        /// Validates the page being left, not the one being entered. Steps 0, 1 and 7 have no check
        /// and always pass.
        /// </summary>
        private void AntesProximoPasso() {
            PodeProsseguir = true;
            switch(Passo) {
                case 2:
                    PodeProsseguir = ctlConexaoGeral.ConexaoValida();
                    break;
                case 3:
                    PodeProsseguir = ctlConfigSmtpGeral.SmtpValido();
                    break;
                case 4:
                    PodeProsseguir = ctlAutPortalQuiosque.AutenticacaoValida() && ctlAutSolicitacoes.AutenticacaoValida();
                    break;
                case 5:
                    PodeProsseguir = ctlPalhetaPrimaria.CorValida() && ctlPalhetaSecundaria.CorValida() && ctlPalhetaMenu.CorValida();
                    break;
                case 6:
                    PodeProsseguir = ctlCalculoFA.ConfiguracoesCalculoFAValidas();
                    break;
            }
        }
        /// <summary>
        /// Saves the page being left; it runs only after AntesProximoPasso passed. Only step 4 can
        /// hold the wizard back here. Steps 2, 3 and 5 catch and log their own errors and always
        /// let it advance.
        /// </summary>
        private void DepoisProximoPasso() {
            PodeProsseguir = true;
            switch(Passo) {
                case 2:
                    SalvarTodasStringsDeConexao();
                    break;
                case 3:
                    SalvarTodasConfiguracoesSmtp();
                    break;
                // Short-circuit order matters: Solicitações authentication is saved only if the
                // Portal/Quiosque save succeeded, and the HTTPS flags only if both did. Any false
                // keeps the user on step 4.
                case 4:
                    //SalvarAutenticacao
                    PodeProsseguir = SalvarAutenticacaoPortalQuiosque()
                        && SalvarAutenticacao(ctlAutSolicitacoes.ConfigugaracaoDeAutenticacao(),
                                                AppsSrhWeb.Solicitacoes,
                                                SelecaoSiteSelecionado(),
                                                SelecaoAppSrhWebSelecionada(AppsSrhWeb.Solicitacoes),
                                                CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Solicitacoes))
                        && SalvarSettings();

                    break;
                case 5:
                    SalvarCores();
                    break;
                case 6:
                    // The finally block runs the schema change of the mapping files and writes the
                    // final message even if the save throws. SalvarConfiguracoesCalculoFA returns
                    // a bool that is not checked here, so step 7 is reached either way.
                    try {
                        SalvarConfiguracoesCalculoFA();
                    } finally {
                        AlterarSchemaDosMapeamentos();
                        MontarTextoFinalizacao();
                    }
                    break;
            }
        }
        /// <summary>
        /// Going back stops at step 2. Step 1 (processing) and step 0 (selection) run only once and
        /// are never shown again. Nothing is undone; only the page changes.
        /// </summary>
        private void VoltarPasso() {
            if(Passo > 2) {
                Passo -= 1;
                AtribuirDescricaoDaEtapa();
                tbcSrhWeb.SelectedIndex = Passo;
            }
        }
        /// <summary>
        /// Advances one step when both the check and the save pass, then sets button visibility
        /// from the resulting step. With 8 tabs, step 1 hides all three buttons, steps 2 to 6 show
        /// Próximo and Voltar, and step 7 shows only Fechar.
        /// </summary>
        private void ProximoPasso() {
            AntesProximoPasso();

            if(PodeProsseguir) {
                DepoisProximoPasso();

                if(PodeProsseguir) {
                    Passo += 1;
                    AtribuirDescricaoDaEtapa();
                    tbcSrhWeb.SelectedIndex = Passo;
                    // The whole installation then runs on the UI thread inside btnIniciar_Click.
                    // This forced repaint makes the processing tab appear before the form stops
                    // painting.
                    Refresh();
                }
            }

            // btnProximo, btnIniciar and btnConcluido share one location, so these visibility
            // flags decide which of them is seen.
            btnProximo.Visible = Passo > 1 && Passo < tbcSrhWeb.TabCount - 1;
            btnVoltar.Visible = Passo > 1 && Passo < tbcSrhWeb.TabCount - 1;
            btnConcluido.Visible = Passo == tbcSrhWeb.TabCount - 1;
        }

        private void IniciarProcessamento() {
            // Order of the work: stop the Portal services, register ASP.NET and enable 32-bit mode
            // (install only), grant root folder permissions, copy files, create folders, then URLs
            // and error files (install) or authentication (update), full permissions, and finally
            // register the Portal services. Each helper catches and logs its own exceptions, so a
            // failed step does not stop the later ones. Only the cursor is restored if something
            // escapes.
            try {
                Cursor.Current = Cursors.WaitCursor;
                AgenteLog.Escrever("Iniciando Processamento Geral.");
                //Pare os serviços (o Portal somente).
                if(UsaPortal)
                    PararServicos(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal));
                //Registre o Asp .Net e Gerencie o modo 32 bits
                if(Modo == ModoOperante.Instalacao) {
                    RegistrarAspNet();
                    GerenciarModo32BitsNoPool();
                }
                //Defina de imediato ao menos duas permissões do sistema na pasta raiz das aplicações.
                AdicionarPermissoesPastaRaizAplicacoes();
                //Copie os arquivos
                CopiarArquivos();
                //Crie os diretórios
                if(UsaPortal)
                    CriarDiretorios(GerenciadorConfig.BuscarDiretorios(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal)));
                // Directory lists are read from each application folder after CopiarArquivos, so
                // they come from the files just copied.
                if(UsaSolicitacoes)
                    CriarDiretorios(GerenciadorConfig.BuscarDiretorios(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Solicitacoes)));
                if(UsaQuiosque)
                    CriarDiretorios(GerenciadorConfig.BuscarDiretorios(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Quiosque)));
                //Salve os caminhos urls do portal para as solicitações e vice-versa
                if(Modo == ModoOperante.Instalacao) {
                    // URLs and error files are written only on a fresh install. An update keeps
                    // the files already in place, except for the authentication re-applied below.
                    SalvarCaminhosUrl();
                    CriarArquivoDeErroDasAplicacoes();
                } else if(Modo == ModoOperante.Atualizacao) {//apenas na atualização
                    // In update mode the authentication pages are skipped, because
                    // btnIniciar_Click jumps straight to step 6. Authentication is re-saved here
                    // from the stored configuration instead.
                    SalvarAutenticacoesEmAtualizacao();
                }
                //Adicione as permissões instalação
                AdicionarPermissoes();
                if(UsaPortal) //Inicie os serviços (somente o Portal).
                    RegistrarServicos(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal));
                AgenteLog.Escrever("Processamento Geral Terminado.");
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        #region Métodos auxiliares do IniciarProcessamento
        /// <summary>
        /// Does nothing when ConfigApp.BloquearInstalacaoAspNet is set. The 32-bit registration
        /// always runs first. On a 64-bit OS a second registration uses the 64-bit framework folder
        /// and executable from ConfigApp. Both share one try, so a 32-bit failure skips the 64-bit
        /// one, and either failure is only logged.
        /// </summary>
        private void RegistrarAspNet() {
            if(!ConfigApp.BloquearInstalacaoAspNet) {
                try {
                    AgenteLog.Escrever("Inicando registro do Asp.Net 32 bits.");
                    FrmDotNet.RegistrarAspNet();
                    AgenteLog.Escrever("Concluído registro do Asp.Net 32 bits.");

                    // Environment.Is64BitOperatingSystem reports the OS and not this process, so
                    // the 64-bit registration runs even when the installer runs as a 32-bit
                    // process.
                    if(Environment.Is64BitOperatingSystem) {
                        AgenteLog.Escrever("Inicando registro do Asp.Net 64 bits.");
                        FrameworkDotNet fw = new FrameworkDotNet(ConfigApp.DiretorioFramework64, ConfigApp.ExecutavelASPNet);
                        fw.RegistrarAspNet();
                        AgenteLog.Escrever("Concluído registro do Asp.Net 64 bits.");
                    }
                } catch(Exception ex) {
                    AgenteLog.EscreverComExcecao("Erro ao registrar o Asp.Net", ex);
                }
            }
        }
        /// <summary>
        /// Thin logging wrapper around GerenciadorConfig.PararServicosPortal. Exceptions from the
        /// call are logged and swallowed, so processing always goes on. RegistrarServicos and
        /// IniciarServicos below follow the same pattern.
        /// </summary>
        private void PararServicos(string psDirApp) {
            try {
                AgenteLog.Escrever("Iniciando parada dos Serviços do Portal.");
                GerenciadorConfig.PararServicosPortal(psDirApp);
                AgenteLog.Escrever("Concluída a parada dos Serviços do Portal.");
            } catch(Exception ex) {
                AgenteLog.EscreverComExcecao("Erro ao parar Serviços do Portal", ex);
            }
        }
        private void RegistrarServicos(string psDirApp) {
            try {
                AgenteLog.Escrever("Inicando registro dos Serviços do Portal.");
                GerenciadorConfig.RegistrarServicosPortal(psDirApp);
                AgenteLog.Escrever("Concluído registro dos Serviços do Portal.");
            } catch(Exception ex) {
                AgenteLog.EscreverComExcecao("Erro ao registrar Serviços do Portal", ex);
            }
        }
        /// <summary>
        /// Called only from SalvarConfiguracoesCalculoFA, and only when the Acerto do Ponto type is
        /// Manual.
        /// </summary>
        private void IniciarServicos(string psDirApp) {
            try {
                AgenteLog.Escrever("Inicando os Serviços do Portal.");
                GerenciadorConfig.IniciarServicosPortal(psDirApp);
                AgenteLog.Escrever("Concluído o início dos Serviços do Portal.");
            } catch(Exception ex) {
                AgenteLog.EscreverComExcecao("Erro ao iniciars Serviços do Portal", ex);
            }
        }
        /// <summary>
        /// Install-only, and only on a 64-bit OS. The flag is set only when not already enabled, so
        /// running it twice changes nothing.
        /// </summary>
        private void GerenciarModo32BitsNoPool() {
            if(Environment.Is64BitOperatingSystem) {
                try {
                    AgenteLog.Escrever("Habilitando modo 32 bits no pool de aplicacao.");

                    // Only the Portal's pool is read. ValidarSelecaoDeAplicacoes made every
                    // application share it, so this one change covers all of them.
                    string poolDeApp = GerenciadorServInformacao.PoolDaAplicacao(SelecaoSiteSelecionado(), SelecaoAppSrhWebSelecionada(AppsSrhWeb.Portal));
                    if(!GerenciadorServInformacao.PoolComModo32BitsHabilitado(poolDeApp)) {
                        GerenciadorServInformacao.HabilitarModo32BitsNoPool(poolDeApp, true);
                    }

                    AgenteLog.Escrever(String.Format("Concluído modo 32 bits no pool de aplicação {0}.", poolDeApp));
                } catch(Exception ex) {
                    AgenteLog.EscreverComExcecao("Erro ao gerenciar o modo 32 bits do pool", ex);
                }
            }
        }

        /// <summary>
        /// Grants the base accounts (appSettings keys starting with "PerC-") before files are
        /// copied. One PermissoesSrhWeb is reused for every application: its folder and account
        /// lists stay the same and only DiretorioRaiz is swapped. The single try means an error on
        /// one application skips those after it.
        /// </summary>
        private void AdicionarPermissoesPastaRaizAplicacoes() {
            AgenteLog.Escrever("Iniciando aplicação de permissões nas pastas raiz das aplicações SrhWeb.");
            try {
                PermissoesSrhWeb permP = new PermissoesSrhWeb();
                permP.AfterAdicionarPermissaoArquivo += DepoisDeAdicionarPermissaoArquivo;
                permP.AfterAdicionarPermissaoPasta += DepoisDeAdicionarPermissaoNaPasta;
                permP.ErroAdicionarPermissao += ErroAdicionarPermissao;
                // One empty entry as the only folder: the call below works on that single entry
                // relative to DiretorioRaiz, and the accounts come from BuscarValoresPermissao
                // with AppsSrhWeb.Raiz.
                permP.Pastas.Add("");
                permP.Contas.AddRange(BuscarValoresPermissao(TipoPermissao.Contas, AppsSrhWeb.Raiz));
                if(UsaPortal) {
                    AgenteLog.Escrever("Adicionando permissões na pasta raiz do Portal.");
                    permP.DiretorioRaiz = CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal);
                    permP.AdicionarPermissoesNasPastas();
                    AgenteLog.Escrever("Concluído adição de permissões na pasta raiz do Portal");
                }
                if(UsaSolicitacoes) {
                    AgenteLog.Escrever("Adicionando permissões na pasta raiz do Solicitações.");
                    permP.DiretorioRaiz = CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Solicitacoes);
                    permP.AdicionarPermissoesNasPastas();
                    AgenteLog.Escrever("Concluído adição de permissões na pasta raiz do Solicitações");
                }
                if(UsaQuiosque) {
                    AgenteLog.Escrever("Adicionando permissões na pasta raiz do Quiosque.");
                    permP.DiretorioRaiz = CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Quiosque);
                    permP.AdicionarPermissoesNasPastas();
                    AgenteLog.Escrever("Concluído adição de permissões na pasta raiz do Quiosque");
                    AgenteLog.Escrever("Concluído adição de permissões nas pastas raiz das aplicações SrhWeb.");
                }
            } catch(Exception ex) {
                AgenteLog.EscreverComExcecao("Erro ao aplicar permissões na pasta raiz das aplicações", ex);
            }
        }
        /// <summary>
        /// Install copies the shared libraries into the system folder first. Update skips them and
        /// instead marks the "Insub" files so they are not replaced. Then each application in use
        /// gets its own package copied into its IIS physical folder. One try covers all copies, so
        /// an exception stops the remaining ones; per-file errors come through the event instead.
        /// </summary>
        private void CopiarArquivos() {
            AgenteLog.Escrever("Iniciando copia dos arquivos.");
            try {
                Copiador copiador = new Copiador();
                copiador.DepoisDeCopiarArquivo += copiador_DepoisDeCopiarArquivo;
                copiador.AoOcorrerErroNaCopiaDeArquivo += copiador_AoOcorrerErroNaCopiaDeArquivo;
                copiador.AoIniciarCopia += copiador_AoIniciarCopia;
                copiador.AoTerminarCopia += copiador_AoTerminarCopia;

                if(Modo == ModoOperante.Instalacao) {
                    // On a 64-bit OS, SpecialFolder.SystemX86 is the 32-bit system folder
                    // (SysWOW64). The libraries then go into both it and System32; on a 32-bit OS
                    // only the latter.
                    if(Environment.Is64BitOperatingSystem) {
                        copiador.Copiar(AplicacaoSrhWeb.BibliotecasDoSRH, Environment.GetFolderPath(Environment.SpecialFolder.SystemX86));
                    }
                    copiador.Copiar(AplicacaoSrhWeb.BibliotecasDoSRH, Environment.GetFolderPath(Environment.SpecialFolder.System));
                } else {
                    // Read from appSettings keys starting with "Insub". Because no hyphen follows,
                    // any key with that start matches.
                    copiador.ArquivosNaoSubstituiveis.AddRange(BuscarArquivosInsubstituiveis());
                }

                if(UsaPortal) {
                    copiador.Copiar(AplicacaoSrhWeb.Portal, CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal));
                }
                if(UsaSolicitacoes) {
                    copiador.Copiar(AplicacaoSrhWeb.Solicitacoes, CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Solicitacoes));
                }
                if(UsaQuiosque) {
                    copiador.Copiar(AplicacaoSrhWeb.Quiosque, CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Quiosque));
                }

                AgenteLog.Escrever("Concluída copia dos arquivos.");
            } catch(Exception ex) {
                AgenteLog.EscreverComExcecao("Erro ao copiar arquivos.", ex);
            }
        }

        /// <summary>
        /// Resets the progress bar each time a copy starts, so the bar shows progress for the
        /// current package only, not for the whole set.
        /// </summary>
        private void copiador_AoIniciarCopia(int quantidadeDeArquivos, string de, string para) {
            AgenteLog.Escrever(string.Format("Iniciando copia dos arquivos (Total: {0}) de {1} para {2}", quantidadeDeArquivos, de, para));
            pgbProgressoCopiaArquivos.Maximum = quantidadeDeArquivos;
            pgbProgressoCopiaArquivos.Value = 0;
        }
        /// <summary>
        /// One step per copied file, counted against the Maximum set when the copy started.
        /// </summary>
        private void copiador_DepoisDeCopiarArquivo(FileInfo arquivo) {
            pgbProgressoCopiaArquivos.Value += 1;
        }
        /// <summary>
        /// The bar's Value is logged as the number of files copied, since it only grows through the
        /// handler above.
        /// </summary>
        private void copiador_AoTerminarCopia() {
            AgenteLog.Escrever(string.Format("Copia dos arquivos concluída. ({0})", pgbProgressoCopiaArquivos.Value));
        }
        private void copiador_AoOcorrerErroNaCopiaDeArquivo(Exception ex) {
            AgenteLog.EscreverComExcecao("Erro ao copiar aquivo", ex);
        }

        /// <summary>
        /// Creates only the folders that are missing, so rerunning it does not fail. One try wraps
        /// the loop: the first failure logs and skips the rest of the list.
        /// </summary>
        private void CriarDiretorios(List<string> dirs) {
            AgenteLog.Escrever("Criando diretórios da aplicação Web.");
            try {
                // Directory.CreateDirectory also creates any missing parent folders, so nested
                // paths need no ordering in the list.
                foreach(String dir in dirs) if(!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            } catch(Exception exception) {
                AgenteLog.EscreverComExcecao("Erro ao criar diretório.", exception);
            }
            AgenteLog.Escrever("Diretórios da aplicação Web criados com sucesso.");
        }

        /// <summary>
        /// Shared by both permission runs. The boolean is written as True/False in the log line.
        /// </summary>
        private void DepoisDeAdicionarPermissaoArquivo(string arq, string identidade, bool comSucesso) {
            AgenteLog.Escrever(String.Format("Permissão de {0} no arquivo {1} com {2}", identidade, arq, comSucesso));
        }
        private void DepoisDeAdicionarPermissaoNaPasta(string pasta, string identidade, bool comSucesso) {
            AgenteLog.Escrever(String.Format("Permissão de {0} na pasta {1} com {2}", identidade, pasta, comSucesso));
        }
        private void ErroAdicionarPermissao(string descricao, Exception ex) {
            AgenteLog.EscreverComAviso(String.Format("{0}. {1}", descricao, ex.Message));
        }

        /// <summary>
        /// Runs only when both the Portal and Solicitações are used. Each application's URL is
        /// stored in the other application's folder: the Portal URL goes into Solicitações, and the
        /// Solicitações URL into the Portal.
        /// </summary>
        private void SalvarCaminhosUrl() {
            if(UsaPortal && UsaSolicitacoes) {
                try {
                    GerenciadorConfig.SalvarUrlPortal(GerenciadorServInformacao.ObterUrlAplicacao(SelecaoSiteSelecionado(), SelecaoAppSrhWebSelecionada(AppsSrhWeb.Portal)),
                                                      CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Solicitacoes));
                    GerenciadorConfig.SalvarUrlSolicitacoes(GerenciadorServInformacao.ObterUrlAplicacao(SelecaoSiteSelecionado(), SelecaoAppSrhWebSelecionada(AppsSrhWeb.Solicitacoes)),
                                                            CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal));
                } catch(Exception ex) {
                    AgenteLog.EscreverComExcecao("Erro ao salvar Url", ex);
                }
            }
        }
        /// <summary>
        /// One try per application, so a failure on one does not stop the others. File.Create
        /// truncates an existing file with that name to zero length.
        /// </summary>
        private void CriarArquivoDeErroDasAplicacoes() {
            foreach(AppsSrhWeb ap in AplicacoesEmCurso) {
                try {
                    AgenteLog.Escrever(String.Format("Criando o arquivo de erros para a aplicação {0}", ap));
                    String dirAp = CaminhoFisicoAplicacaoSelecionada(ap);

                    // The file name comes from the application's own configuration and is joined
                    // to its folder with a backslash.
                    File.Create(String.Concat(dirAp, "\\", GerenciadorConfig.BuscarArquivoDeErros(dirAp))).Dispose();
                    AgenteLog.Escrever("Criado o arquivo de erros");
                }
                catch(Exception ex) {
                    AgenteLog.EscreverComExcecao(String.Format("Erro ao criar o arquivo de erros para o {0}", ap), ex);
                }
            }
        }

        /// <summary>
        /// Update-mode replacement for the authentication step. The Portal's stored authentication
        /// is applied again to the Portal and to the kiosk, and Solicitações is always set to
        /// Windows authentication. Each application has its own try, so one failure does not stop
        /// the others.
        /// </summary>
        private void SalvarAutenticacoesEmAtualizacao() {
            if(UsaPortal) {
                try {
                    AgenteLog.Escrever("Salvando autenticações do Portal.");
                    SalvarAutenticacao(GerenciadorConfig.BuscarAuth(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal)),
                                       AppsSrhWeb.Portal,
                                       SelecaoSiteSelecionado(),
                                       SelecaoAppSrhWebSelecionada(AppsSrhWeb.Portal),
                                       CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal)
                        );
                
                    AgenteLog.Escrever("Autenticações do Portal salvas com sucesso.");
                } catch(Exception ex) {
                    AgenteLog.EscreverComExcecao("Erro ao salvar a autenticação do Portal.", ex);
                }
            }
            if(UsaQuiosque) {
                try {
                    AgenteLog.Escrever("Salvando autenticações do Quiosque.");
                    // The kiosk gets the configuration read from the Portal folder, matching
                    // install mode, where one control (ctlAutPortalQuiosque) serves both.
                    SalvarAutenticacao(GerenciadorConfig.BuscarAuth(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal)),
                                       AppsSrhWeb.Quiosque,
                                       SelecaoSiteSelecionado(),
                                       SelecaoAppSrhWebSelecionada(AppsSrhWeb.Quiosque),
                                       CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Quiosque)
                        );

                    AgenteLog.Escrever("Autenticações do Portal salvas com sucesso.");
                }
                catch(Exception ex) {
                    AgenteLog.EscreverComExcecao("Erro ao salvar a autenticação do Quiosque.", ex);
                }
            }
            if(UsaSolicitacoes) {
                try {
                    AgenteLog.Escrever("Salvando autenticações do Solicitações.");
                    // Only Modo is set on this configuration; every other member keeps its
                    // default.
                    SalvarAutenticacao(new ConfiguracaoDeAutenticacao {
                        Modo = ModoDeAutenticacao.Windows
                    },
                                    AppsSrhWeb.Solicitacoes,
                                    SelecaoSiteSelecionado(),
                                    SelecaoAppSrhWebSelecionada(AppsSrhWeb.Solicitacoes),
                                    CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Solicitacoes)
                                    );
                    AgenteLog.Escrever("Autenticações do Solicitações salvas com sucesso.");
                } catch(Exception ex) {
                    AgenteLog.EscreverComExcecao("Erro ao salvar a autenticação do Solicitações.", ex);
                }
            }
        }

        /// <summary>
        /// Install-only, run from btnConcluido_Click. It records the site, the application names
        /// and, with the Portal, its three HTML colours through Arquivista.SalvarConfiguracoes.
        /// Applications not in use leave their members unset. Any error is only logged, and the
        /// form still closes.
        /// </summary>
        private void GuardarAplicacoesInstaladas() {
            try {
                Arquivista saver = new Arquivista();
                saver.WebSite = SelecaoSiteSelecionado();
                if(UsaPortal) {
                    saver.Portal = SelecaoAppSrhWebSelecionada(AppsSrhWeb.Portal);
                    saver.CoresDoPortal = new CoresDoPortal();
                    saver.CoresDoPortal.Primaria = ctlPalhetaPrimaria.CorHtml;
                    saver.CoresDoPortal.Secundaria = ctlPalhetaSecundaria.CorHtml;
                    saver.CoresDoPortal.TipoDoMenu = ctlPalhetaMenu.CorHtml;
                }
                if(UsaSolicitacoes) {
                    saver.Solicitacoes = SelecaoAppSrhWebSelecionada(AppsSrhWeb.Solicitacoes);
                }
                if(UsaQuiosque) {
                    saver.Quiosque = SelecaoAppSrhWebSelecionada(AppsSrhWeb.Quiosque);
                }
                saver.SalvarConfiguracoes();
            } catch(Exception exception) {
                AgenteLog.EscreverComExcecao("Erro ao salvar o arquivo aplicações web que foram instaladas.", exception);
            }
        }
        /// <summary>
        /// Runs after the copy and folder creation, and builds a new permission object per
        /// application, unlike the root pass. Folder permissions are applied before file
        /// permissions. Each application has its own try, so one failure is logged and the next
        /// application still runs.
        /// </summary>
        private void AdicionarPermissoes() {
            Permissao per;
            foreach(AppsSrhWeb ap in AplicacoesEmCurso) {
                AgenteLog.Escrever(string.Format("Iniciando adição de permissões na aplicação {0}.", ap.ToString()));
                try {
                    // A new object per application keeps one application's accounts, folders and
                    // files out of the next one's lists.
                    per = new PermissoesSrhWeb();
                    per.AfterAdicionarPermissaoArquivo += DepoisDeAdicionarPermissaoArquivo;
                    per.AfterAdicionarPermissaoPasta += DepoisDeAdicionarPermissaoNaPasta;
                    per.ErroAdicionarPermissao += ErroAdicionarPermissao;
                    per.DiretorioRaiz = CaminhoFisicoAplicacaoSelecionada(ap);
                    // Accounts combine the shared keys and the application keys. For the Portal
                    // these are the values of keys starting "PerC-" followed by those starting
                    // "PerCP-".
                    per.Contas.AddRange(BuscarValoresPermissao(TipoPermissao.Contas, AppsSrhWeb.Raiz));
                    per.Contas.AddRange(BuscarValoresPermissao(TipoPermissao.Contas, ap));
                    // Recebe as pastas internas de cada apliacao
                    per.Pastas.AddRange(BuscarValoresPermissao(TipoPermissao.Pastas, ap));
                    // Extra folders come from the configuration of the application files already
                    // copied.
                    per.Pastas.AddRange(GerenciadorConfig.BuscarDiretorios(CaminhoFisicoAplicacaoSelecionada(ap)));
                    // Recebe arquivos/pastas que precisam ter contra dada sua especificidade.
                    per.Arquivos.AddRange(BuscarValoresPermissao(TipoPermissao.Arquivos, ap));

                    // AdicionarPermissoesNasPastas runs first and AdicionarPermissoesNosArquivos
                    // second.
                    per.AdicionarPermissoesNasPastas();
                    per.AdicionarPermissoesNosArquivos();
                } catch(Exception ex) {
                    AgenteLog.EscreverComExcecao("Erro ao adicionar permissões", ex);
                }
                AgenteLog.Escrever(string.Format("Concluída adição de permissões na aplicação {0}.", ap.ToString()));
            }
        }

        /// <summary>
        /// Names of files the update copy must not replace.
        /// </summary>
        private List<string> BuscarArquivosInsubstituiveis() {
            return BuscarValoresDasChavesDeConfiguracao("Insub");
        }

        /// <summary>
        /// Names of mapping files whose schema AlterarSchemaDosMapeamentos rewrites.
        /// </summary>
        private List<string> BuscarArquivosDeMapeamentosParaTrocaDeSchema() {
            return BuscarValoresDasChavesDeConfiguracao("Map-Arq-Troca-Schema");
        }

        /// <summary>
        /// Builds an appSettings key prefix from a kind letter and an application letter, then
        /// returns the values of all matching keys. Example: Arquivos for Quiosque gives "PerAQ-",
        /// and Contas for Raiz gives "PerC-".
        /// </summary>
        private List<string> BuscarValoresPermissao(TipoPermissao tipo, AppsSrhWeb app) {
            String prefixoTipo = "", prefixoApp = "";
            switch(app) {
                case AppsSrhWeb.Portal:
                    prefixoApp = "P";
                    break;
                case AppsSrhWeb.Solicitacoes:
                    prefixoApp = "S";
                    break;
                case AppsSrhWeb.Quiosque:
                    prefixoApp = "Q";
                    break;
                default:
                    prefixoApp = "";
                    break;
            }
            switch(tipo) {
                case TipoPermissao.Contas:
                    prefixoTipo = "PerC" + prefixoApp;
                    break;
                case TipoPermissao.Pastas:
                    prefixoTipo = "PerP" + prefixoApp;
                    break;
                case TipoPermissao.Arquivos:
                    prefixoTipo = "PerA" + prefixoApp;
                    break;
            }
            // The trailing hyphen keeps the shared prefix exact. "PerC-" does not match
            // "PerCP-..." keys, because the hyphen is compared against the application letter.
            return BuscarValoresDasChavesDeConfiguracao(prefixoTipo + "-"); 
        }

        /// <summary>
        /// Returns the values, not the keys, of every appSettings key starting with the given text,
        /// in the order AllKeys yields them. It is an empty list when none match.
        /// </summary>
        private List<string> BuscarValoresDasChavesDeConfiguracao(string inicioChave) {
            List<String> rtn = new List<string>();

            // StartsWith with a single string argument is case-sensitive and culture-sensitive, so
            // keys must use the exact casing of the prefixes.
            IEnumerable<string> chaves = ConfigurationManager.AppSettings.AllKeys.Where(x => x.StartsWith(inicioChave));

            if(chaves != null)
                foreach(string key in chaves)
                    rtn.Add(ConfigurationManager.AppSettings[key]);

            return rtn;
        }

        /// <summary>
        /// Looks up the IIS physical path of the application chosen for a role, using the current
        /// site and combo selections. It queries IIS again on every call, so results follow later
        /// combo changes. Raiz or any other value returns an empty string.
        /// </summary>
        private string CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb aplicacao) {
            switch(aplicacao) {
                case AppsSrhWeb.Portal:
                    return GerenciadorServInformacao.DirVirtualDaAplicacao(SelecaoSiteSelecionado(),
                                                                           SelecaoAppSrhWebSelecionada(AppsSrhWeb.Portal)).PhysicalPath;
                case AppsSrhWeb.Solicitacoes:
                    return GerenciadorServInformacao.DirVirtualDaAplicacao(SelecaoSiteSelecionado(),
                                                                           SelecaoAppSrhWebSelecionada(AppsSrhWeb.Solicitacoes)).PhysicalPath;
                case AppsSrhWeb.Quiosque:
                    return GerenciadorServInformacao.DirVirtualDaAplicacao(SelecaoSiteSelecionado(),
                                                                           SelecaoAppSrhWebSelecionada(AppsSrhWeb.Quiosque)).PhysicalPath;
                default:
                    return String.Empty;
            }
        }
        #region Passo 2, 3, 4, e 6
        /// <summary>
        /// Saves one database connection into every application in AplicacoesEmCurso. It checks
        /// ConexaoValida again even though AntesProximoPasso already passed. A failure on one
        /// application is logged and stops the rest.
        /// </summary>
        private void SalvarTodasStringsDeConexao() {
            if(ctlConexaoGeral.ConexaoValida()) {
                try {
                    ConexaoDeBancoDeDados db = ctlConexaoGeral.ConexaoDoBanco();
                    // The same object is written to each application, so all of them point at the
                    // same database.
                    foreach(AppsSrhWeb ap in AplicacoesEmCurso) {
                        SalvarConnectionStrings(db, CaminhoFisicoAplicacaoSelecionada(ap));
                    }
                } catch(Exception ex) {
                    AgenteLog.EscreverComExcecao("Erro ao salvar as ConnectionStrings", ex);
                }
            }
        }
        /// <summary>
        /// Runs at the end of step 6, in both modes. It reads the connection back from the Portal
        /// and Solicitações folders, which in update mode is the existing one since step 2 is
        /// skipped. The database type picks the mapping folder and the old schema, and the mapping
        /// files listed under "Map-Arq-Troca-Schema" keys are then rewritten in each folder.
        /// </summary>
        private void AlterarSchemaDosMapeamentos() {
            try {
                AgenteLog.Escrever("Iniciando alteração de schemas dos mapeamentos do banco de dados.");
                String maps = String.Empty, mapsw = String.Empty, schema = String.Empty, schemaw = String.Empty;

                // Both lookups need a Portal and a Solicitações selection, which
                // ValidarSelecaoDeAplicacoes always requires.
                ConexaoDeBancoDeDados bp = GerenciadorConfig.BuscarConexao(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal));
                ConexaoDeBancoDeDados bs = GerenciadorConfig.BuscarConexao(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Solicitacoes));

                if(bp.TipoBanco == TipoDoBancoDeDados.Oracle) {
                    maps = ConfigApp.PastaDeMapsOracle;
                    schema = ConfigApp.SchemaAntigoOracle;
                } else if(bp.TipoBanco == TipoDoBancoDeDados.SqlServer) {
                    maps = ConfigApp.PastaDeMapsSqlServer;
                    schema = ConfigApp.SchemaAntigoSqlServer;
                }
                if(bs.TipoBanco == TipoDoBancoDeDados.Oracle) {
                    mapsw = ConfigApp.PastaDeMapsOracle;
                    schemaw = ConfigApp.SchemaAntigoOracle;
                } else if(bs.TipoBanco == TipoDoBancoDeDados.SqlServer) {
                    mapsw = ConfigApp.PastaDeMapsSqlServer;
                    schemaw = ConfigApp.SchemaAntigoSqlServer;
                }

                // A type that is neither Oracle nor SQL Server leaves both values empty. The error
                // is then reported, but the other application is still processed.
                if(String.IsNullOrEmpty(maps) && String.IsNullOrEmpty(schema)) {
                    AgenteLog.EscreverComErro(String.Format("Não foi possível detectar o tipo do banco de dados para fazer a alteração dos arquivos de mapeamento de banco de dados do entity framework {0}.", "do Portal"));
                    Mensagem.OkEmFalha(String.Format("Ocorreu um erro ao configurar os arquivos de mapeamento do banco de dados {0}.", "do Portal"));
                } else {
                    GerenciadorConfig.TrocarSchemaDosMapeamentos(BuscarArquivosDeMapeamentosParaTrocaDeSchema(),
                                                                 CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal),
                                                                 maps,
                                                                 schema);
                    AgenteLog.Escrever(String.Format("Terminado alteração de schemas dos mapeamentos do banco de dados {0}.", "do Portal"));
                }
                if(String.IsNullOrEmpty(mapsw) && String.IsNullOrEmpty(schemaw)) {
                    AgenteLog.EscreverComErro(String.Format("Não foi possível detectar o tipo do banco de dados para fazer a alteração dos arquivos de mapeamento de banco de dados do entity framework {0}.", "das Solicitações"));
                    Mensagem.OkEmFalha(String.Format("Ocorreu um erro ao configurar os arquivos de mapeamento do banco de dados {0}.", "das Solicitações"));
                } else {
                    GerenciadorConfig.TrocarSchemaDosMapeamentos(BuscarArquivosDeMapeamentosParaTrocaDeSchema(),
                                                                 CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Solicitacoes),
                                                                 mapsw,
                                                                 schemaw);
                    AgenteLog.Escrever(String.Format("Terminado alteração de schemas dos mapeamentos do banco de dados {0}.", "das Solicitações"));
                }
            } catch(Exception ex) {
                AgenteLog.EscreverComExcecao("Erro ao trocar os schemas dos mapeamentos do banco de dados.", ex);
            }
        }
        /// <summary>
        /// Saves one SMTP configuration into every application in use. Any exception is logged and
        /// skips the remaining applications; the step advances either way.
        /// </summary>
        private void SalvarTodasConfiguracoesSmtp() {
            try {
                ConfiguracaoDeSmtp smtp = ctlConfigSmtpGeral.ConfiguracaoDeSmtp();
                foreach(AppsSrhWeb ap in AplicacoesEmCurso) {
                    SalvarSmtpConfig(smtp, CaminhoFisicoAplicacaoSelecionada(ap));
                }
            } catch(Exception ex) {
                AgenteLog.EscreverComExcecao("Erro ao salvar as configurações de SMTP", ex);
            }
        }
        /// <summary>
        /// Applies the one configuration from ctlAutPortalQuiosque to the Portal and then to the
        /// kiosk. The result starts true, so it is false only when the Portal save or, when the
        /// kiosk is used, the kiosk save fails. The kiosk is attempted only when the Portal is not
        /// used or its save succeeded.
        /// </summary>
        private bool SalvarAutenticacaoPortalQuiosque() {
            bool rtn = true;
            if(UsaPortal) {
                rtn = SalvarAutenticacao(ctlAutPortalQuiosque.ConfigugaracaoDeAutenticacao(),
                                          AppsSrhWeb.Portal,
                                          SelecaoSiteSelecionado(),
                                          SelecaoAppSrhWebSelecionada(AppsSrhWeb.Portal),
                                          CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal)
                                          );
            }
            // Both applications get the same configuration object from one control, so the Portal
            // and the kiosk always log in the same way.
            if(UsaQuiosque) {
                if(rtn) {
                    rtn = SalvarAutenticacao(ctlAutPortalQuiosque.ConfigugaracaoDeAutenticacao(),
                                          AppsSrhWeb.Quiosque,
                                          SelecaoSiteSelecionado(),
                                          SelecaoAppSrhWebSelecionada(AppsSrhWeb.Quiosque),
                                          CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Quiosque)
                                          );
                }
            }
            return rtn;
        }
        /// <summary>
        /// One configuration from ctlCalculoFA goes to the Portal (flag true) and to Solicitações
        /// (flag false). With the Manual type the Portal services are started right after the
        /// Portal save. Any exception is logged and returns false.
        /// </summary>
        private bool SalvarConfiguracoesCalculoFA() {
            try {
                ConfiguracaoDoCalculoFa cfg = ctlCalculoFA.configuracaoDoCalculoFa();
                if(UsaPortal) {
                    SalvarCalculoFAConfig(cfg, CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal), true);

                    // IniciarProcessamento only registers the Portal services. This is the one
                    // place where they are started, and only for the Manual type.
                    if(cfg.TipoDoCalculo == TipoDeCalculoFa.Manual) {
                        //IniciarServicos
                        IniciarServicos(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal));
                    }
                }

                if(UsaSolicitacoes) SalvarCalculoFAConfig(cfg, CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Solicitacoes), false);

                return true;
            }
            catch(Exception exception) {
                AgenteLog.EscreverComExcecao("Erro ao salvar as configurações do Acerto do Ponto. Erro: " + exception.Message, exception);
                return false;
            }
        }
        /// <summary>
        /// Install-only: in update mode the colours page is skipped and the existing colour file is
        /// left as it is. The three picker values are written as HTML colour strings to the file
        /// named by ConfigApp inside the Portal folder.
        /// </summary>
        private void SalvarCores() {
            if(Modo == ModoOperante.Instalacao) {
                try {
                    CoresDoPortal cores = new CoresDoPortal();
                    cores.Primaria = ctlPalhetaPrimaria.CorHtml;
                    cores.Secundaria = ctlPalhetaSecundaria.CorHtml;
                    cores.TipoDoMenu = ctlPalhetaMenu.CorHtml;

                    // Example: Portal folder C:\Sites\PortalRh and file name from ConfigApp
                    // cores.xml give C:\Sites\PortalRh\cores.xml.
                    Pintor.SalvarEsquemaDeCoresDoPortal(string.Format("{0}\\{1}", CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal), ConfigApp.ArquivoDeCoresDoPortal), cores);
                } catch(Exception Ex) {
                    AgenteLog.EscreverComExcecao("Erro ao salvar as cores do portal.", Ex);
                }
            }
        }
        /// <summary>Apenas para o Portal e o Quiosque. Faz algumas alterações nas flags do settings.</summary>
        private bool SalvarSettings() {
            try {
                if(UsaPortal) {
                    // Read-modify-write: the stored Settings are loaded, only RequererHttps is
                    // replaced from ctlSeguranca, and every other flag is saved back unchanged.
                    Settings set = GerenciadorConfig.BuscarSettings(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal));
                    set.RequererHttps = ctlSeguranca.ConfiguracaoDeSeguranca().RequererHttps;
                    GerenciadorConfig.SalvarSettings(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Portal), set);
                }

                if(UsaQuiosque) {
                    Settings set = GerenciadorConfig.BuscarSettings(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Quiosque));
                    set.RequererHttps = ctlSeguranca.ConfiguracaoDeSeguranca().RequererHttps;
                    GerenciadorConfig.SalvarSettings(CaminhoFisicoAplicacaoSelecionada(AppsSrhWeb.Quiosque), set);
                }

                return true;
            } catch(Exception ex) {
                AgenteLog.EscreverComExcecao("Erro ao salvar as configurações de settings.", ex);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// The {0} placeholders become line breaks. The install text names both the configurator
        /// and the updater, while the update text names only the configurator.
        /// </summary>
        private void MontarTextoFinalizacao() {
            if(Modo == ModoOperante.Atualizacao)
                lblMensagem.Text = String.Format("A Atualização das aplicações Web da Alledor foi concluída." +
                                                "{0}Quaisquer alterações nas configurações podem ser feitas pelo Configurador SRHWeb da Alledor."
                    , Environment.NewLine);
            else
                lblMensagem.Text = String.Format("A Instalação das aplicações Web da Alledor foi concluída." +
                                                "{0}Quaisquer alterações nas configurações informadas podem ser feitas pelo Configurador SRHWeb da Alledor " +
                                                           "bem como {0}as atualizações pelo Atualizador SRHWeb.",
                                                           Environment.NewLine);
        }
        #endregion
        #endregion

        #region Eventos de Controle
        private void btnProximo_Click(object sender, EventArgs e) {
            ProximoPasso();
        }
        private void btnVoltar_Click(object sender, EventArgs e) {
            VoltarPasso();
        }

        /// <summary>
        /// A close not forced by FecharFormulario comes from the user (title bar or Alt+F4). On the
        /// last step the logs are closed quietly. On any other step the user must confirm with Yes,
        /// or the close is cancelled.
        /// </summary>
        private void FormSRHWeb_FormClosing(object sender, FormClosingEventArgs e) {
            if(!ForcarFechamento) {
                // TabCount - 1 is 7, the finish step, because Passo equals the tab index.
                if(Passo == tbcSrhWeb.TabCount - 1) {
                    EncerrarLogs();
                } else {
                    if(Mensagem.PerguntaAviso("O processo não foi conluído. Deseja realmente sair da aplicação ?") != DialogResult.Yes) {
                        e.Cancel = true;
                    } else {
                        AgenteLog.EscreverComAviso("Processo finalizado pelo usuário.");
                        EncerrarLogs();
                    }
                }
            }
        }
        /// <summary>
        /// Sets ForcarFechamento before Close so that FormClosing neither prompts nor closes the
        /// logs. Callers that need the logs closed must call EncerrarLogs themselves, as
        /// btnConcluido_Click does.
        /// </summary>
        private void FecharFormulario() {
            ForcarFechamento = true;
            Close();
        }

        /// <summary>
        /// The first ProximoPasso moves from step 0 to 1 with no checks and shows the processing
        /// tab, which is repainted before the work starts. Then the whole installation runs while
        /// the action panel is disabled. A second ProximoPasso moves on to the settings pages.
        /// </summary>
        private void btnIniciar_Click(object sender, EventArgs e) {
            if(ValidarSelecaoDeAplicacoes()) {
                // Set so the flag starts true on this path. AntesProximoPasso and
                // DepoisProximoPasso reset it anyway and have no checks for step 0.
                PodeProsseguir = true;
                ProximoPasso();
                pnlAcoes.Enabled = false;

                IniciarProcessamento();

                pnlAcoes.Enabled = true;
                // Update mode jumps to step 6 and loads the stored Acerto do Ponto settings, as
                // entering that step does. The next call then validates and saves them, rewrites
                // the mapping schemas and lands on step 7, skipping the database, SMTP,
                // authentication and colour pages.
                if(Modo == ModoOperante.Atualizacao) { Passo = 6; MontarCalculoFA(); }
                PodeProsseguir = true;
                ProximoPasso();

                // Hidden for good, since installation must run only once. Next and Back now share
                // its position.
                btnIniciar.Visible = false;
            }
        }
        /// <summary>
        /// Install mode first records which site and applications were set up. Then the logs are
        /// closed, the log file is opened if the box is ticked (ticked by default), and the form is
        /// closed by force so no prompt appears.
        /// </summary>
        private void btnConcluido_Click(object sender, EventArgs e) {
            if(Modo == ModoOperante.Instalacao) GuardarAplicacoesInstaladas();
            // Logs are closed before the optional opening of the log file and before the forced
            // close, which skips EncerrarLogs in FormClosing.
            EncerrarLogs();
            if(chkMostrarLog.Checked) AbrirArquivoDeLog();
            FecharFormulario();
        }
        #endregion
    }
}

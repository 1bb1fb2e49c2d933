/*
 * Shows the installed service's hosting type and addresses, and loads its database connection and
 * user settings into two tabs. Each tab writes its values back when its Salvar button is clicked.
 * Every read and write gets the application's physical folder and configuration file from the same
 * two helpers. Those helpers branch on whether the service is hosted under IIS or runs as a
 * Windows service, so loading and saving always use the same files. Logging starts before anything
 * else on load and ends when the form closes. Load and save failures are logged with the exception
 * and reported in a message box, not rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alledor.Utils.Aplicacao;
using Alledor.Utils.Base;
using Alledor.Utils.Base.Configuracao;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Controles;
using Alledor.Utils.Gerenciador;
using Alledor.Utils.Gerenciador.Configuracao;
using Alledor.Utils.Gerenciador.Enumeradores;

namespace SRHeSocial
{
    public class FormCfgSRHeSocial : FormSRHeSocialBase
    {
        /// <summary>
        /// Has a single {0} placeholder, which MensagemConflitante fills with the name of the
        /// setting.
        /// </summary>
        private const string MsgConfigConflitantes = "As configurações de {0} não estão de acordo em todas as aplicações.";
        private const string MsgNaoSalvouConfig = "Não foi possível salvar as configurações.";

        private TabControl tbcConfiguracoes;
        private TabPage tabConexao;
        private TabPage tabPreferencias;
        private Button btnSalvarConexao;
        private Button btnSalvarCalculoFA;
        private Button btnSalvarPreferencias;
        private GroupBox groupBox1;
        private Label label1;
        private Label lblInformacao;
        private LinkLabel lblAplicacao;
        private LinkLabel lblSite;
        private Conexao ctlConexao;
        private Label lblTipoDeServico;
        private Label label2;
        private Preferencias ctlPreferencias;
        private Panel pnlCobertor;
        private PictureBox pictureBox1;
        private PictureBox picLogoAlledor;



        public FormCfgSRHeSocial()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The log agent starts first so that a failed requirements check can still be logged. The
        /// header, connection and preferences are then filled in that order.
        /// </summary>
        private void FormCfgSRHeSocial_Load(object sender, EventArgs e)
        {
            InicializarAgenteDeLogs();            
            if (!PreencheOsRequisitos())
            {
                AgenteLog.EscreverComErro("Falha ao iniciar a aplicação: Requisitos mínimos não preenchidos.");
                Close();
                return;
            }
            MontarCabecalho();
            MontarValorConexao();
            MontarPreferencias();
        }

        /// <summary>
        /// Under IIS the site address is built with an empty application name and the application
        /// address with NomeDaAplicacao. In any other case both links show a fixed text and are
        /// disabled, so clicking them cannot pass that text to Help.ShowHelp.
        /// </summary>
        private void MontarCabecalho()
        {
            if (TipoDeServicoInstalado == TipoDeServicoDoeSocial.Iis)
            {
                lblTipoDeServico.Text = "IIS";
                lblSite.Text = GerenciadorDoIIS.ObterUrlAplicacao(NomeDoSite, "");
                lblAplicacao.Text = GerenciadorDoIIS.ObterUrlAplicacao(NomeDoSite, NomeDaAplicacao);
            }
            else
            {
                lblTipoDeServico.Text = "Windows";
                lblSite.Text = "Não disponível";
                lblAplicacao.Text = "Não disponível";
                lblSite.Enabled = false;
                lblAplicacao.Enabled = false;
            }
        }

        /// <summary>
        /// Under IIS this returns the PhysicalPath of the application's virtual directory,
        /// otherwise the Windows service's path. Both the load and save methods call it, so they
        /// touch the same folder.
        /// </summary>
        private string CaminhoFisicoDaAplicacaoInstalada()
        {
            if (TipoDeServicoInstalado == TipoDeServicoDoeSocial.Iis)
                return GerenciadorDoIIS.DirVirtualDaAplicacao(NomeDoSite, NomeDaAplicacao).PhysicalPath;
            else
                return GerenciadorDoWindows.CaminhoDoServicoDoWindows();
        }

        /// <summary>
        /// Pairs with CaminhoFisicoDaAplicacaoInstalada: the IIS branch picks the WebConfig name
        /// and every other type the AppConfig name, so the file matches the folder returned there.
        /// </summary>
        private string ArquivoDeConfiguracaoDaAplicacaoInstalada()
        {
            if (TipoDeServicoInstalado == TipoDeServicoDoeSocial.Iis)
                return new Arquivos().WebConfig;
            else
                return new Arquivos().AppConfig;
        }

        private string MensagemConflitante(string valor)
        {
            return string.Format(MsgConfigConflitantes, valor);
        }


        /// <summary>
        /// Reads the connection from the resolved folder and file and shows it in ctlConexao. On
        /// any exception the control keeps its designer state, and the error is logged and shown.
        /// </summary>
        private void MontarValorConexao()
        {
            try
            {
                ConexaoDeBancoDeDados connConfigurada =
                GerenciadorDeConfiguracao.BuscarConexao(CaminhoFisicoDaAplicacaoInstalada(), ArquivoDeConfiguracaoDaAplicacaoInstalada());

                ctlConexao.MontarConexaoDoBanco(connConfigurada);
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao montar as conexões de banco de dados.", ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao buscar as informações da conexão do banco de dados.");
            }
        }

        private void MontarPreferencias()
        {
            try
            {
                // The user settings are looked up by folder only, unlike the connection, which
                // also needs the file name.
                UserSettings userSettings =
                    GerenciadorDeConfiguracao.BuscarUserSettings(CaminhoFisicoDaAplicacaoInstalada());
               
                ctlPreferencias.MontarPreferencias(userSettings, false);
            }
            catch (Exception ex)
            {
                AgenteLog.EscreverComExcecao("Erro ao montar as certificado digital e preferências.", ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao buscar as informações do certificado digital e preferências.");
            }
        }


        /// <summary>
        /// Nothing is saved, and no message is shown here, unless ctlConexao.ConexaoValida()
        /// returns true. The connection is written to the same folder and file that
        /// MontarValorConexao read from.
        /// </summary>
        private void btnSalvarConexao_Click(object sender, EventArgs e)
        {
            if (ctlConexao.ConexaoValida())
            {
                try
                {
                    ConexaoDeBancoDeDados conn = ctlConexao.ConexaoDoBanco();

                    SalvarConnectionStrings(conn, CaminhoFisicoDaAplicacaoInstalada(),
                                            ArquivoDeConfiguracaoDaAplicacaoInstalada());

                    Mensagem.OkEmSucesso("Concluído.");
                }
                catch (Exception ex)
                {
                    AgenteLog.EscreverComExcecao("Ocorreu um erro ao salvar a configuração de banco de dados", ex);
                    Mensagem.OkEmFalha("Ocorreu um erro ao salvar a conexão. Consulte o arquivo de log para mais informações.");
                }
            }
        }

        private void btnSalvarCertificado_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// There is no validity check here: whatever ctlPreferencias returns is written to the
        /// folder resolved for the installed service.
        /// </summary>
        private void btnSalvarPreferencias_Click(object sender, EventArgs e)
        {
            try
            {
                UserSettings userSettings = ctlPreferencias.ObterUserSettings();
                GerenciadorDeConfiguracao.SalvarUserSettings(CaminhoFisicoDaAplicacaoInstalada(), userSettings);
                    
                Mensagem.OkEmSucesso("Concluído.");
            }
            catch(Exception ex)
            {
                AgenteLog.EscreverComExcecao("Ocorreu um erro ao salvar as preferências do usuário.", ex);
                Mensagem.OkEmFalha("Ocorreu um erro ao salvar as preferências do usuário. Consulte o arquivo de log para mais informações.");
            }
        }

        /// <summary>
        /// Passes the label's current text, the site address set by MontarCabecalho, to
        /// Help.ShowHelp.
        /// </summary>
        private void lblSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Help.ShowHelp(this, lblSite.Text);
        }

        /// <summary>
        /// Ends the logging started by InicializarAgenteDeLogs in the Load handler.
        /// </summary>
        private void FormCfgSRHeSocial_FormClosing(object sender, FormClosingEventArgs e)
        {
            EncerrarLogs();
        }

        /// <summary>
        /// Copies the site and application names into a new Arquivista before calling
        /// SalvarConfiguracoes, which persists them.
        /// </summary>
        private void GuardarValoresPeloArquivista()
        {
            Arquivista arq = new Arquivista();
            arq.NomeDoSite = NomeDoSite;
            arq.NomeDaAplicacao = NomeDaAplicacao;
            arq.SalvarConfiguracoes();
        }

        private void lblAplicacao_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Help.ShowHelp(this, lblAplicacao.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both Salvar buttons sit at the same spot on their own tabs. The two link labels start
        /// empty and zero-width, and MontarCabecalho gives them their text at load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCfgSRHeSocial));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTipoDeServico = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSite = new System.Windows.Forms.LinkLabel();
            this.lblAplicacao = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblInformacao = new System.Windows.Forms.Label();
            this.tbcConfiguracoes = new System.Windows.Forms.TabControl();
            this.tabConexao = new System.Windows.Forms.TabPage();
            this.ctlConexao = new Alledor.Utils.Controles.Conexao();
            this.btnSalvarConexao = new System.Windows.Forms.Button();
            this.tabPreferencias = new System.Windows.Forms.TabPage();
            this.ctlPreferencias = new Alledor.Utils.Controles.Preferencias();
            this.btnSalvarPreferencias = new System.Windows.Forms.Button();
            this.btnSalvarCalculoFA = new System.Windows.Forms.Button();
            this.pnlCobertor = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picLogoAlledor = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.tbcConfiguracoes.SuspendLayout();
            this.tabConexao.SuspendLayout();
            this.tabPreferencias.SuspendLayout();
            this.pnlCobertor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogoAlledor)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblTipoDeServico);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblSite);
            this.groupBox1.Controls.Add(this.lblAplicacao);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblInformacao);
            this.groupBox1.Location = new System.Drawing.Point(12, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(498, 87);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aplicações";
            // 
            // lblTipoDeServico
            // 
            this.lblTipoDeServico.AutoSize = true;
            this.lblTipoDeServico.ForeColor = System.Drawing.Color.Blue;
            this.lblTipoDeServico.Location = new System.Drawing.Point(130, 25);
            this.lblTipoDeServico.Name = "lblTipoDeServico";
            this.lblTipoDeServico.Size = new System.Drawing.Size(82, 13);
            this.lblTipoDeServico.TabIndex = 13;
            this.lblTipoDeServico.Text = "Tipo de Serviço";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Tipo de Serviço";
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Location = new System.Drawing.Point(132, 45);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(0, 13);
            this.lblSite.TabIndex = 10;
            this.lblSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSite_LinkClicked);
            // 
            // lblAplicacao
            // 
            this.lblAplicacao.AutoSize = true;
            this.lblAplicacao.Location = new System.Drawing.Point(132, 65);
            this.lblAplicacao.Name = "lblAplicacao";
            this.lblAplicacao.Size = new System.Drawing.Size(0, 13);
            this.lblAplicacao.TabIndex = 7;
            this.lblAplicacao.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAplicacao_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(61, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Aplicação";
            // 
            // lblInformacao
            // 
            this.lblInformacao.AutoSize = true;
            this.lblInformacao.Location = new System.Drawing.Point(89, 45);
            this.lblInformacao.Name = "lblInformacao";
            this.lblInformacao.Size = new System.Drawing.Size(25, 13);
            this.lblInformacao.TabIndex = 2;
            this.lblInformacao.Text = "Site";
            // 
            // tbcConfiguracoes
            // 
            this.tbcConfiguracoes.Controls.Add(this.tabConexao);
            this.tbcConfiguracoes.Controls.Add(this.tabPreferencias);
            this.tbcConfiguracoes.Location = new System.Drawing.Point(12, 142);
            this.tbcConfiguracoes.Name = "tbcConfiguracoes";
            this.tbcConfiguracoes.SelectedIndex = 0;
            this.tbcConfiguracoes.Size = new System.Drawing.Size(498, 280);
            this.tbcConfiguracoes.TabIndex = 0;
            // 
            // tabConexao
            // 
            this.tabConexao.Controls.Add(this.ctlConexao);
            this.tabConexao.Controls.Add(this.btnSalvarConexao);
            this.tabConexao.Location = new System.Drawing.Point(4, 22);
            this.tabConexao.Name = "tabConexao";
            this.tabConexao.Padding = new System.Windows.Forms.Padding(3);
            this.tabConexao.Size = new System.Drawing.Size(490, 254);
            this.tabConexao.TabIndex = 0;
            this.tabConexao.Text = "Configurações de Conexão";
            this.tabConexao.UseVisualStyleBackColor = true;
            // 
            // ctlConexao
            // 
            this.ctlConexao.Location = new System.Drawing.Point(6, 6);
            this.ctlConexao.Name = "ctlConexao";
            this.ctlConexao.Size = new System.Drawing.Size(387, 148);
            this.ctlConexao.TabIndex = 2;
            // 
            // btnSalvarConexao
            // 
            this.btnSalvarConexao.Location = new System.Drawing.Point(409, 225);
            this.btnSalvarConexao.Name = "btnSalvarConexao";
            this.btnSalvarConexao.Size = new System.Drawing.Size(75, 23);
            this.btnSalvarConexao.TabIndex = 1;
            this.btnSalvarConexao.Text = "Salvar";
            this.btnSalvarConexao.UseVisualStyleBackColor = true;
            this.btnSalvarConexao.Click += new System.EventHandler(this.btnSalvarConexao_Click);
            // 
            // tabPreferencias
            // 
            this.tabPreferencias.Controls.Add(this.ctlPreferencias);
            this.tabPreferencias.Controls.Add(this.btnSalvarPreferencias);
            this.tabPreferencias.Location = new System.Drawing.Point(4, 22);
            this.tabPreferencias.Name = "tabPreferencias";
            this.tabPreferencias.Padding = new System.Windows.Forms.Padding(3);
            this.tabPreferencias.Size = new System.Drawing.Size(490, 254);
            this.tabPreferencias.TabIndex = 3;
            this.tabPreferencias.Text = "Preferências";
            this.tabPreferencias.UseVisualStyleBackColor = true;
            // 
            // ctlPreferencias
            // 
            this.ctlPreferencias.DiretorioDeLogs = "";
            this.ctlPreferencias.Location = new System.Drawing.Point(5, 4);
            this.ctlPreferencias.Name = "ctlPreferencias";
            this.ctlPreferencias.Size = new System.Drawing.Size(483, 213);
            this.ctlPreferencias.TabIndex = 3;
            // 
            // btnSalvarPreferencias
            // 
            this.btnSalvarPreferencias.Location = new System.Drawing.Point(409, 225);
            this.btnSalvarPreferencias.Name = "btnSalvarPreferencias";
            this.btnSalvarPreferencias.Size = new System.Drawing.Size(75, 23);
            this.btnSalvarPreferencias.TabIndex = 2;
            this.btnSalvarPreferencias.Text = "Salvar";
            this.btnSalvarPreferencias.UseVisualStyleBackColor = true;
            this.btnSalvarPreferencias.Click += new System.EventHandler(this.btnSalvarPreferencias_Click);
            // 
            // btnSalvarCalculoFA
            // 
            this.btnSalvarCalculoFA.Location = new System.Drawing.Point(0, 0);
            this.btnSalvarCalculoFA.Name = "btnSalvarCalculoFA";
            this.btnSalvarCalculoFA.Size = new System.Drawing.Size(75, 23);
            this.btnSalvarCalculoFA.TabIndex = 0;
            // 
            // pnlCobertor
            // 
            this.pnlCobertor.BackColor = System.Drawing.SystemColors.Control;
            this.pnlCobertor.Controls.Add(this.pictureBox1);
            this.pnlCobertor.Controls.Add(this.picLogoAlledor);
            this.pnlCobertor.Location = new System.Drawing.Point(2, 1);
            this.pnlCobertor.Name = "pnlCobertor";
            this.pnlCobertor.Size = new System.Drawing.Size(516, 42);
            this.pnlCobertor.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SRHeSocial.Properties.Resources.Logo_eSocial;
            this.pictureBox1.Location = new System.Drawing.Point(443, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(71, 21);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // picLogoAlledor
            // 
            this.picLogoAlledor.Image = ((System.Drawing.Image)(resources.GetObject("picLogoAlledor.Image")));
            this.picLogoAlledor.InitialImage = null;
            this.picLogoAlledor.Location = new System.Drawing.Point(159, 2);
            this.picLogoAlledor.Name = "picLogoAlledor";
            this.picLogoAlledor.Size = new System.Drawing.Size(201, 39);
            this.picLogoAlledor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogoAlledor.TabIndex = 1;
            this.picLogoAlledor.TabStop = false;
            // 
            // FormCfgSRHeSocial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 429);
            this.Controls.Add(this.pnlCobertor);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbcConfiguracoes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormCfgSRHeSocial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurador SRHeSocial";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCfgSRHeSocial_FormClosing);
            this.Load += new System.EventHandler(this.FormCfgSRHeSocial_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tbcConfiguracoes.ResumeLayout(false);
            this.tabConexao.ResumeLayout(false);
            this.tabPreferencias.ResumeLayout(false);
            this.pnlCobertor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogoAlledor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

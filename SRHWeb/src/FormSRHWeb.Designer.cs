namespace SRHWeb {
    partial class FormSRHWeb {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSRHWeb));
            this.tbcSrhWeb = new System.Windows.Forms.TabControl();
            this.tabSelecao = new System.Windows.Forms.TabPage();
            this.pnlSelecaoQuiosque = new System.Windows.Forms.Panel();
            this.lblSelecaoQuiosque = new System.Windows.Forms.Label();
            this.cmbSelecaoQuiosque = new System.Windows.Forms.ComboBox();
            this.lblSelecaoSolicitacoes = new System.Windows.Forms.Label();
            this.lblSelecaoPortal = new System.Windows.Forms.Label();
            this.lblSelecaoSites = new System.Windows.Forms.Label();
            this.cmbSelecaoSolicitacoes = new System.Windows.Forms.ComboBox();
            this.cmbSelecaoPortal = new System.Windows.Forms.ComboBox();
            this.cmbSelecaoSites = new System.Windows.Forms.ComboBox();
            this.tabProcessamento = new System.Windows.Forms.TabPage();
            this.pgbProgressoCopiaArquivos = new System.Windows.Forms.ProgressBar();
            this.tabConexao = new System.Windows.Forms.TabPage();
            this.ctlConexaoGeral = new Alledor.Utils.Controles.Conexao();
            this.tabSmtp = new System.Windows.Forms.TabPage();
            this.ctlConfigSmtpGeral = new Alledor.Utils.Controles.Smtp();
            this.tabSeguranca = new System.Windows.Forms.TabPage();
            this.ctlSeguranca = new Alledor.Utils.Controles.Seguranca();
            this.tabSelCores = new System.Windows.Forms.TabPage();
            this.ctlPalhetaMenu = new Alledor.Utils.Controles.PalhetaDeCor();
            this.ctlPalhetaSecundaria = new Alledor.Utils.Controles.PalhetaDeCor();
            this.ctlPalhetaPrimaria = new Alledor.Utils.Controles.PalhetaDeCor();
            this.tabCalculoFA = new System.Windows.Forms.TabPage();
            this.ctlCalculoFA = new Alledor.Utils.Controles.CalculoFA();
            this.tabConcluido = new System.Windows.Forms.TabPage();
            this.chkMostrarLog = new System.Windows.Forms.CheckBox();
            this.lblMensagem = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabAutPortalQuiosque = new System.Windows.Forms.TabPage();
            this.ctlAutPortalQuiosque = new Alledor.Utils.Controles.Autenticacao();
            this.tabAutSolicitacoes = new System.Windows.Forms.TabPage();
            this.ctlAutSolicitacoes = new Alledor.Utils.Controles.Autenticacao();
            this.pnlCobertor = new System.Windows.Forms.Panel();
            this.picLogoAlledor = new System.Windows.Forms.PictureBox();
            this.lblDescricaoEtapa = new System.Windows.Forms.Label();
            this.pnlAcoes = new System.Windows.Forms.Panel();
            this.btnVoltar = new System.Windows.Forms.Button();
            this.btnConcluido = new System.Windows.Forms.Button();
            this.btnIniciar = new System.Windows.Forms.Button();
            this.btnProximo = new System.Windows.Forms.Button();
            this.tbcSrhWeb.SuspendLayout();
            this.tabSelecao.SuspendLayout();
            this.pnlSelecaoQuiosque.SuspendLayout();
            this.tabProcessamento.SuspendLayout();
            this.tabConexao.SuspendLayout();
            this.tabSmtp.SuspendLayout();
            this.tabSeguranca.SuspendLayout();
            this.tabSelCores.SuspendLayout();
            this.tabCalculoFA.SuspendLayout();
            this.tabConcluido.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabAutPortalQuiosque.SuspendLayout();
            this.tabAutSolicitacoes.SuspendLayout();
            this.pnlCobertor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogoAlledor)).BeginInit();
            this.pnlAcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcSrhWeb
            // 
            this.tbcSrhWeb.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tbcSrhWeb.Controls.Add(this.tabSelecao);
            this.tbcSrhWeb.Controls.Add(this.tabProcessamento);
            this.tbcSrhWeb.Controls.Add(this.tabConexao);
            this.tbcSrhWeb.Controls.Add(this.tabSmtp);
            this.tbcSrhWeb.Controls.Add(this.tabSeguranca);
            this.tbcSrhWeb.Controls.Add(this.tabSelCores);
            this.tbcSrhWeb.Controls.Add(this.tabCalculoFA);
            this.tbcSrhWeb.Controls.Add(this.tabConcluido);
            this.tbcSrhWeb.Location = new System.Drawing.Point(1, 57);
            this.tbcSrhWeb.Name = "tbcSrhWeb";
            this.tbcSrhWeb.SelectedIndex = 0;
            this.tbcSrhWeb.Size = new System.Drawing.Size(492, 264);
            this.tbcSrhWeb.TabIndex = 0;
            // 
            // tabSelecao
            // 
            this.tabSelecao.BackColor = System.Drawing.SystemColors.Control;
            this.tabSelecao.Controls.Add(this.pnlSelecaoQuiosque);
            this.tabSelecao.Controls.Add(this.lblSelecaoSolicitacoes);
            this.tabSelecao.Controls.Add(this.lblSelecaoPortal);
            this.tabSelecao.Controls.Add(this.lblSelecaoSites);
            this.tabSelecao.Controls.Add(this.cmbSelecaoSolicitacoes);
            this.tabSelecao.Controls.Add(this.cmbSelecaoPortal);
            this.tabSelecao.Controls.Add(this.cmbSelecaoSites);
            this.tabSelecao.Location = new System.Drawing.Point(4, 25);
            this.tabSelecao.Name = "tabSelecao";
            this.tabSelecao.Padding = new System.Windows.Forms.Padding(3);
            this.tabSelecao.Size = new System.Drawing.Size(484, 235);
            this.tabSelecao.TabIndex = 0;
            this.tabSelecao.Text = "Alfa";
            // 
            // pnlSelecaoQuiosque
            // 
            this.pnlSelecaoQuiosque.Controls.Add(this.lblSelecaoQuiosque);
            this.pnlSelecaoQuiosque.Controls.Add(this.cmbSelecaoQuiosque);
            this.pnlSelecaoQuiosque.Location = new System.Drawing.Point(16, 144);
            this.pnlSelecaoQuiosque.Name = "pnlSelecaoQuiosque";
            this.pnlSelecaoQuiosque.Size = new System.Drawing.Size(386, 29);
            this.pnlSelecaoQuiosque.TabIndex = 16;
            // 
            // lblSelecaoQuiosque
            // 
            this.lblSelecaoQuiosque.AutoSize = true;
            this.lblSelecaoQuiosque.Location = new System.Drawing.Point(20, 3);
            this.lblSelecaoQuiosque.Name = "lblSelecaoQuiosque";
            this.lblSelecaoQuiosque.Size = new System.Drawing.Size(66, 13);
            this.lblSelecaoQuiosque.TabIndex = 17;
            this.lblSelecaoQuiosque.Text = "QuiosqueRh";
            // 
            // cmbSelecaoQuiosque
            // 
            this.cmbSelecaoQuiosque.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelecaoQuiosque.FormattingEnabled = true;
            this.cmbSelecaoQuiosque.Location = new System.Drawing.Point(95, 0);
            this.cmbSelecaoQuiosque.Name = "cmbSelecaoQuiosque";
            this.cmbSelecaoQuiosque.Size = new System.Drawing.Size(278, 21);
            this.cmbSelecaoQuiosque.TabIndex = 16;
            // 
            // lblSelecaoSolicitacoes
            // 
            this.lblSelecaoSolicitacoes.AutoSize = true;
            this.lblSelecaoSolicitacoes.Location = new System.Drawing.Point(24, 120);
            this.lblSelecaoSolicitacoes.Name = "lblSelecaoSolicitacoes";
            this.lblSelecaoSolicitacoes.Size = new System.Drawing.Size(78, 13);
            this.lblSelecaoSolicitacoes.TabIndex = 14;
            this.lblSelecaoSolicitacoes.Text = "SolicitaçõesRh";
            // 
            // lblSelecaoPortal
            // 
            this.lblSelecaoPortal.AutoSize = true;
            this.lblSelecaoPortal.Location = new System.Drawing.Point(54, 93);
            this.lblSelecaoPortal.Name = "lblSelecaoPortal";
            this.lblSelecaoPortal.Size = new System.Drawing.Size(48, 13);
            this.lblSelecaoPortal.TabIndex = 13;
            this.lblSelecaoPortal.Text = "PortalRh";
            // 
            // lblSelecaoSites
            // 
            this.lblSelecaoSites.AutoSize = true;
            this.lblSelecaoSites.Location = new System.Drawing.Point(77, 36);
            this.lblSelecaoSites.Name = "lblSelecaoSites";
            this.lblSelecaoSites.Size = new System.Drawing.Size(25, 13);
            this.lblSelecaoSites.TabIndex = 12;
            this.lblSelecaoSites.Text = "Site";
            // 
            // cmbSelecaoSolicitacoes
            // 
            this.cmbSelecaoSolicitacoes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelecaoSolicitacoes.FormattingEnabled = true;
            this.cmbSelecaoSolicitacoes.Location = new System.Drawing.Point(111, 117);
            this.cmbSelecaoSolicitacoes.Name = "cmbSelecaoSolicitacoes";
            this.cmbSelecaoSolicitacoes.Size = new System.Drawing.Size(278, 21);
            this.cmbSelecaoSolicitacoes.TabIndex = 10;
            // 
            // cmbSelecaoPortal
            // 
            this.cmbSelecaoPortal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelecaoPortal.FormattingEnabled = true;
            this.cmbSelecaoPortal.Location = new System.Drawing.Point(111, 90);
            this.cmbSelecaoPortal.Name = "cmbSelecaoPortal";
            this.cmbSelecaoPortal.Size = new System.Drawing.Size(278, 21);
            this.cmbSelecaoPortal.TabIndex = 9;
            // 
            // cmbSelecaoSites
            // 
            this.cmbSelecaoSites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelecaoSites.FormattingEnabled = true;
            this.cmbSelecaoSites.Location = new System.Drawing.Point(111, 33);
            this.cmbSelecaoSites.Name = "cmbSelecaoSites";
            this.cmbSelecaoSites.Size = new System.Drawing.Size(278, 21);
            this.cmbSelecaoSites.TabIndex = 8;
            this.cmbSelecaoSites.SelectedIndexChanged += new System.EventHandler(this.cmbSelecaoSites_SelectedIndexChanged);
            // 
            // tabProcessamento
            // 
            this.tabProcessamento.BackColor = System.Drawing.SystemColors.Control;
            this.tabProcessamento.Controls.Add(this.pgbProgressoCopiaArquivos);
            this.tabProcessamento.Location = new System.Drawing.Point(4, 25);
            this.tabProcessamento.Name = "tabProcessamento";
            this.tabProcessamento.Padding = new System.Windows.Forms.Padding(3);
            this.tabProcessamento.Size = new System.Drawing.Size(484, 235);
            this.tabProcessamento.TabIndex = 1;
            this.tabProcessamento.Text = "Beta";
            // 
            // pgbProgressoCopiaArquivos
            // 
            this.pgbProgressoCopiaArquivos.Location = new System.Drawing.Point(10, 55);
            this.pgbProgressoCopiaArquivos.Name = "pgbProgressoCopiaArquivos";
            this.pgbProgressoCopiaArquivos.Size = new System.Drawing.Size(468, 23);
            this.pgbProgressoCopiaArquivos.TabIndex = 0;
            // 
            // tabConexao
            // 
            this.tabConexao.Controls.Add(this.ctlConexaoGeral);
            this.tabConexao.Location = new System.Drawing.Point(4, 25);
            this.tabConexao.Name = "tabConexao";
            this.tabConexao.Padding = new System.Windows.Forms.Padding(3);
            this.tabConexao.Size = new System.Drawing.Size(484, 235);
            this.tabConexao.TabIndex = 2;
            this.tabConexao.Text = "Gama";
            this.tabConexao.UseVisualStyleBackColor = true;
            // 
            // ctlConexaoGeral
            // 
            this.ctlConexaoGeral.Location = new System.Drawing.Point(6, 6);
            this.ctlConexaoGeral.Name = "ctlConexaoGeral";
            this.ctlConexaoGeral.Size = new System.Drawing.Size(387, 148);
            this.ctlConexaoGeral.TabIndex = 0;
            // 
            // tabSmtp
            // 
            this.tabSmtp.Controls.Add(this.ctlConfigSmtpGeral);
            this.tabSmtp.Location = new System.Drawing.Point(4, 25);
            this.tabSmtp.Name = "tabSmtp";
            this.tabSmtp.Padding = new System.Windows.Forms.Padding(3);
            this.tabSmtp.Size = new System.Drawing.Size(484, 235);
            this.tabSmtp.TabIndex = 3;
            this.tabSmtp.Text = "Delta";
            this.tabSmtp.UseVisualStyleBackColor = true;
            // 
            // ctlConfigSmtpGeral
            // 
            this.ctlConfigSmtpGeral.Location = new System.Drawing.Point(6, 6);
            this.ctlConfigSmtpGeral.Name = "ctlConfigSmtpGeral";
            this.ctlConfigSmtpGeral.Size = new System.Drawing.Size(389, 169);
            this.ctlConfigSmtpGeral.TabIndex = 0;
            // 
            // tabSeguranca
            // 
            this.tabSeguranca.Controls.Add(this.ctlSeguranca);
            this.tabSeguranca.Controls.Add(this.tabControl1);
            this.tabSeguranca.Location = new System.Drawing.Point(4, 25);
            this.tabSeguranca.Name = "tabSeguranca";
            this.tabSeguranca.Padding = new System.Windows.Forms.Padding(3);
            this.tabSeguranca.Size = new System.Drawing.Size(484, 235);
            this.tabSeguranca.TabIndex = 4;
            this.tabSeguranca.Text = "Épsilon";
            this.tabSeguranca.UseVisualStyleBackColor = true;
            // 
            // ctlSeguranca
            // 
            this.ctlSeguranca.Location = new System.Drawing.Point(8, 9);
            this.ctlSeguranca.Name = "ctlSeguranca";
            this.ctlSeguranca.Size = new System.Drawing.Size(187, 30);
            this.ctlSeguranca.TabIndex = 2;
            // 
            // tabSelCores
            // 
            this.tabSelCores.Controls.Add(this.ctlPalhetaMenu);
            this.tabSelCores.Controls.Add(this.ctlPalhetaSecundaria);
            this.tabSelCores.Controls.Add(this.ctlPalhetaPrimaria);
            this.tabSelCores.Location = new System.Drawing.Point(4, 25);
            this.tabSelCores.Name = "tabSelCores";
            this.tabSelCores.Padding = new System.Windows.Forms.Padding(3);
            this.tabSelCores.Size = new System.Drawing.Size(484, 235);
            this.tabSelCores.TabIndex = 6;
            this.tabSelCores.Text = "Eta";
            this.tabSelCores.UseVisualStyleBackColor = true;
            // 
            // ctlPalhetaMenu
            // 
            this.ctlPalhetaMenu.Cor = System.Drawing.Color.Black;
            this.ctlPalhetaMenu.Descricao = "Cor do menu";
            this.ctlPalhetaMenu.Location = new System.Drawing.Point(6, 84);
            this.ctlPalhetaMenu.Name = "ctlPalhetaMenu";
            this.ctlPalhetaMenu.Size = new System.Drawing.Size(364, 22);
            this.ctlPalhetaMenu.TabIndex = 8;
            // 
            // ctlPalhetaSecundaria
            // 
            this.ctlPalhetaSecundaria.Cor = System.Drawing.Color.Black;
            this.ctlPalhetaSecundaria.Descricao = "Cor secundária";
            this.ctlPalhetaSecundaria.Location = new System.Drawing.Point(6, 56);
            this.ctlPalhetaSecundaria.Name = "ctlPalhetaSecundaria";
            this.ctlPalhetaSecundaria.Size = new System.Drawing.Size(364, 22);
            this.ctlPalhetaSecundaria.TabIndex = 7;
            // 
            // ctlPalhetaPrimaria
            // 
            this.ctlPalhetaPrimaria.Cor = System.Drawing.Color.Black;
            this.ctlPalhetaPrimaria.Descricao = "Cor primária";
            this.ctlPalhetaPrimaria.Location = new System.Drawing.Point(7, 28);
            this.ctlPalhetaPrimaria.Name = "ctlPalhetaPrimaria";
            this.ctlPalhetaPrimaria.Size = new System.Drawing.Size(363, 22);
            this.ctlPalhetaPrimaria.TabIndex = 6;
            // 
            // tabCalculoFA
            // 
            this.tabCalculoFA.Controls.Add(this.ctlCalculoFA);
            this.tabCalculoFA.Location = new System.Drawing.Point(4, 25);
            this.tabCalculoFA.Name = "tabCalculoFA";
            this.tabCalculoFA.Padding = new System.Windows.Forms.Padding(3);
            this.tabCalculoFA.Size = new System.Drawing.Size(484, 235);
            this.tabCalculoFA.TabIndex = 5;
            this.tabCalculoFA.Text = "Teta";
            this.tabCalculoFA.UseVisualStyleBackColor = true;
            // 
            // ctlCalculoFA
            // 
            this.ctlCalculoFA.Location = new System.Drawing.Point(8, 9);
            this.ctlCalculoFA.Name = "ctlCalculoFA";
            this.ctlCalculoFA.Size = new System.Drawing.Size(461, 220);
            this.ctlCalculoFA.TabIndex = 2;
            this.ctlCalculoFA.TipoCalculo = null;
            this.ctlCalculoFA.TipoConexao = null;
            // 
            // tabConcluido
            // 
            this.tabConcluido.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabConcluido.Controls.Add(this.chkMostrarLog);
            this.tabConcluido.Controls.Add(this.lblMensagem);
            this.tabConcluido.Location = new System.Drawing.Point(4, 25);
            this.tabConcluido.Name = "tabConcluido";
            this.tabConcluido.Padding = new System.Windows.Forms.Padding(3);
            this.tabConcluido.Size = new System.Drawing.Size(484, 235);
            this.tabConcluido.TabIndex = 7;
            this.tabConcluido.Text = "Iota";
            // 
            // chkMostrarLog
            // 
            this.chkMostrarLog.AutoSize = true;
            this.chkMostrarLog.Checked = true;
            this.chkMostrarLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMostrarLog.Location = new System.Drawing.Point(29, 209);
            this.chkMostrarLog.Name = "chkMostrarLog";
            this.chkMostrarLog.Size = new System.Drawing.Size(91, 17);
            this.chkMostrarLog.TabIndex = 2;
            this.chkMostrarLog.Text = "Visualizar Log";
            this.chkMostrarLog.UseVisualStyleBackColor = true;
            // 
            // lblMensagem
            // 
            this.lblMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensagem.Location = new System.Drawing.Point(26, 35);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(397, 164);
            this.lblMensagem.TabIndex = 0;
            this.lblMensagem.Text = "Message in a bottle";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabAutPortalQuiosque);
            this.tabControl1.Controls.Add(this.tabAutSolicitacoes);
            this.tabControl1.Location = new System.Drawing.Point(8, 46);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(470, 186);
            this.tabControl1.TabIndex = 1;
            // 
            // tabAutPortalQuiosque
            // 
            this.tabAutPortalQuiosque.Controls.Add(this.ctlAutPortalQuiosque);
            this.tabAutPortalQuiosque.Location = new System.Drawing.Point(4, 22);
            this.tabAutPortalQuiosque.Name = "tabAutPortalQuiosque";
            this.tabAutPortalQuiosque.Padding = new System.Windows.Forms.Padding(3);
            this.tabAutPortalQuiosque.Size = new System.Drawing.Size(462, 160);
            this.tabAutPortalQuiosque.TabIndex = 0;
            this.tabAutPortalQuiosque.Text = "Aut. Portal/Quiosque";
            this.tabAutPortalQuiosque.UseVisualStyleBackColor = true;
            // 
            // ctlAutPortalQuiosque
            // 
            this.ctlAutPortalQuiosque.Location = new System.Drawing.Point(4, 6);
            this.ctlAutPortalQuiosque.Name = "ctlAutPortalQuiosque";
            this.ctlAutPortalQuiosque.Size = new System.Drawing.Size(358, 115);
            this.ctlAutPortalQuiosque.TabIndex = 1;
            this.ctlAutPortalQuiosque.TipoAplicacao = Alledor.Utils.Base.Entidades.Enumeradores.AppsSrhWeb.Quiosque;
            // 
            // tabAutSolicitacoes
            // 
            this.tabAutSolicitacoes.Controls.Add(this.ctlAutSolicitacoes);
            this.tabAutSolicitacoes.Location = new System.Drawing.Point(4, 22);
            this.tabAutSolicitacoes.Name = "tabAutSolicitacoes";
            this.tabAutSolicitacoes.Padding = new System.Windows.Forms.Padding(3);
            this.tabAutSolicitacoes.Size = new System.Drawing.Size(462, 160);
            this.tabAutSolicitacoes.TabIndex = 1;
            this.tabAutSolicitacoes.Text = "Aut. Solicitações";
            this.tabAutSolicitacoes.UseVisualStyleBackColor = true;
            // 
            // ctlAutSolicitacoes
            // 
            this.ctlAutSolicitacoes.Location = new System.Drawing.Point(6, 6);
            this.ctlAutSolicitacoes.Name = "ctlAutSolicitacoes";
            this.ctlAutSolicitacoes.Size = new System.Drawing.Size(358, 115);
            this.ctlAutSolicitacoes.TabIndex = 1;
            this.ctlAutSolicitacoes.TipoAplicacao = Alledor.Utils.Base.Entidades.Enumeradores.AppsSrhWeb.Solicitacoes;
            // 
            // pnlCobertor
            // 
            this.pnlCobertor.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlCobertor.Controls.Add(this.picLogoAlledor);
            this.pnlCobertor.Controls.Add(this.lblDescricaoEtapa);
            this.pnlCobertor.Location = new System.Drawing.Point(1, 386);
            this.pnlCobertor.Name = "pnlCobertor";
            this.pnlCobertor.Size = new System.Drawing.Size(527, 79);
            this.pnlCobertor.TabIndex = 1;
            // 
            // picLogoAlledor
            // 
            this.picLogoAlledor.Image = global::SRHWeb.Properties.Resources.logo;
            this.picLogoAlledor.InitialImage = null;
            this.picLogoAlledor.Location = new System.Drawing.Point(368, 2);
            this.picLogoAlledor.Name = "picLogoAlledor";
            this.picLogoAlledor.Size = new System.Drawing.Size(105, 74);
            this.picLogoAlledor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogoAlledor.TabIndex = 1;
            this.picLogoAlledor.TabStop = false;
            // 
            // lblDescricaoEtapa
            // 
            this.lblDescricaoEtapa.AutoSize = true;
            this.lblDescricaoEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricaoEtapa.Location = new System.Drawing.Point(17, 31);
            this.lblDescricaoEtapa.Name = "lblDescricaoEtapa";
            this.lblDescricaoEtapa.Size = new System.Drawing.Size(180, 17);
            this.lblDescricaoEtapa.TabIndex = 0;
            this.lblDescricaoEtapa.Text = "Seleção das Aplicações";
            // 
            // pnlAcoes
            // 
            this.pnlAcoes.BackColor = System.Drawing.SystemColors.Control;
            this.pnlAcoes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAcoes.Controls.Add(this.btnVoltar);
            this.pnlAcoes.Controls.Add(this.btnConcluido);
            this.pnlAcoes.Controls.Add(this.btnIniciar);
            this.pnlAcoes.Controls.Add(this.btnProximo);
            this.pnlAcoes.Location = new System.Drawing.Point(-8, 327);
            this.pnlAcoes.Name = "pnlAcoes";
            this.pnlAcoes.Size = new System.Drawing.Size(536, 54);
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
            // FormSRHWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 379);
            this.Controls.Add(this.pnlAcoes);
            this.Controls.Add(this.pnlCobertor);
            this.Controls.Add(this.tbcSrhWeb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormSRHWeb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SrhWeb";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSRHWeb_FormClosing);
            this.Load += new System.EventHandler(this.FormSRHWeb_Load);
            this.tbcSrhWeb.ResumeLayout(false);
            this.tabSelecao.ResumeLayout(false);
            this.tabSelecao.PerformLayout();
            this.pnlSelecaoQuiosque.ResumeLayout(false);
            this.pnlSelecaoQuiosque.PerformLayout();
            this.tabProcessamento.ResumeLayout(false);
            this.tabConexao.ResumeLayout(false);
            this.tabSmtp.ResumeLayout(false);
            this.tabSeguranca.ResumeLayout(false);
            this.tabSelCores.ResumeLayout(false);
            this.tabCalculoFA.ResumeLayout(false);
            this.tabConcluido.ResumeLayout(false);
            this.tabConcluido.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabAutPortalQuiosque.ResumeLayout(false);
            this.tabAutSolicitacoes.ResumeLayout(false);
            this.pnlCobertor.ResumeLayout(false);
            this.pnlCobertor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogoAlledor)).EndInit();
            this.pnlAcoes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcSrhWeb;
        private System.Windows.Forms.TabPage tabSelecao;
        private System.Windows.Forms.TabPage tabProcessamento;
        private System.Windows.Forms.Panel pnlCobertor;
        private System.Windows.Forms.Label lblSelecaoSolicitacoes;
        private System.Windows.Forms.Label lblSelecaoPortal;
        private System.Windows.Forms.Label lblSelecaoSites;
        private System.Windows.Forms.ComboBox cmbSelecaoSolicitacoes;
        private System.Windows.Forms.ComboBox cmbSelecaoPortal;
        private System.Windows.Forms.ComboBox cmbSelecaoSites;
        private System.Windows.Forms.ProgressBar pgbProgressoCopiaArquivos;
        private System.Windows.Forms.TabPage tabConexao;
        private System.Windows.Forms.TabPage tabSmtp;
        private System.Windows.Forms.TabPage tabSeguranca;
        private System.Windows.Forms.TabPage tabCalculoFA;
        private System.Windows.Forms.TabPage tabSelCores;
        private System.Windows.Forms.Panel pnlAcoes;
        private System.Windows.Forms.Button btnProximo;
        private System.Windows.Forms.Button btnVoltar;
        private System.Windows.Forms.TabPage tabConcluido;
        private System.Windows.Forms.Panel pnlSelecaoQuiosque;
        private System.Windows.Forms.Label lblSelecaoQuiosque;
        private System.Windows.Forms.ComboBox cmbSelecaoQuiosque;
        private System.Windows.Forms.Button btnIniciar;
        private System.Windows.Forms.Button btnConcluido;
        private Alledor.Utils.Controles.PalhetaDeCor ctlPalhetaMenu;
        private Alledor.Utils.Controles.PalhetaDeCor ctlPalhetaSecundaria;
        private Alledor.Utils.Controles.PalhetaDeCor ctlPalhetaPrimaria;
        private Alledor.Utils.Controles.Conexao ctlConexaoGeral;
        private Alledor.Utils.Controles.Smtp ctlConfigSmtpGeral;
        private System.Windows.Forms.Label lblDescricaoEtapa;
        private System.Windows.Forms.PictureBox picLogoAlledor;
        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.CheckBox chkMostrarLog;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabAutPortalQuiosque;
        private Alledor.Utils.Controles.Autenticacao ctlAutPortalQuiosque;
        private System.Windows.Forms.TabPage tabAutSolicitacoes;
        private Alledor.Utils.Controles.Seguranca ctlSeguranca;
        private Alledor.Utils.Controles.CalculoFA ctlCalculoFA;
        private Alledor.Utils.Controles.Autenticacao ctlAutSolicitacoes;
    }
}

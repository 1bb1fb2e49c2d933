namespace SRHWeb
{
    partial class FormCfgSRHWeb
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCfgSRHWeb));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlAplicacaoQuiosque = new System.Windows.Forms.Panel();
            this.lblQuiosque = new System.Windows.Forms.LinkLabel();
            this.lblDescQuiosque = new System.Windows.Forms.Label();
            this.lblSite = new System.Windows.Forms.LinkLabel();
            this.lblSolicitacoes = new System.Windows.Forms.LinkLabel();
            this.lblPortal = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblInformacao = new System.Windows.Forms.Label();
            this.tbcConfiguracoes = new System.Windows.Forms.TabControl();
            this.tabConexao = new System.Windows.Forms.TabPage();
            this.ctlConexao = new Alledor.Utils.Controles.Conexao();
            this.btnSalvarConexao = new System.Windows.Forms.Button();
            this.tabSmtp = new System.Windows.Forms.TabPage();
            this.ctlSmtp = new Alledor.Utils.Controles.Smtp();
            this.btnSalvarSmtp = new System.Windows.Forms.Button();
            this.tabSeguranca = new System.Windows.Forms.TabPage();
            this.ctlSeguranca = new Alledor.Utils.Controles.Seguranca();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabAutPortalQuiosque = new System.Windows.Forms.TabPage();
            this.ctlAutPortalQuiosque = new Alledor.Utils.Controles.Autenticacao();
            this.tabSolic = new System.Windows.Forms.TabPage();
            this.ctlAutSolicitacoes = new Alledor.Utils.Controles.Autenticacao();
            this.btnSalvarSeguranca = new System.Windows.Forms.Button();
            this.tabCores = new System.Windows.Forms.TabPage();
            this.ctlPalhetaSecundaria = new Alledor.Utils.Controles.PalhetaDeCor();
            this.ctlPalhetaMenu = new Alledor.Utils.Controles.PalhetaDeCor();
            this.ctlPalhetaPrimaria = new Alledor.Utils.Controles.PalhetaDeCor();
            this.btnSalvarCores = new System.Windows.Forms.Button();
            this.tabCalculoFA = new System.Windows.Forms.TabPage();
            this.ctlCalculoFA = new Alledor.Utils.Controles.CalculoFA();
            this.btnSalvarCalculoFA = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.pnlAplicacaoQuiosque.SuspendLayout();
            this.tbcConfiguracoes.SuspendLayout();
            this.tabConexao.SuspendLayout();
            this.tabSmtp.SuspendLayout();
            this.tabSeguranca.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabAutPortalQuiosque.SuspendLayout();
            this.tabSolic.SuspendLayout();
            this.tabCores.SuspendLayout();
            this.tabCalculoFA.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlAplicacaoQuiosque);
            this.groupBox1.Controls.Add(this.lblSite);
            this.groupBox1.Controls.Add(this.lblSolicitacoes);
            this.groupBox1.Controls.Add(this.lblPortal);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblInformacao);
            this.groupBox1.Location = new System.Drawing.Point(18, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(476, 93);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aplicações";
            // 
            // pnlAplicacaoQuiosque
            // 
            this.pnlAplicacaoQuiosque.Controls.Add(this.lblQuiosque);
            this.pnlAplicacaoQuiosque.Controls.Add(this.lblDescQuiosque);
            this.pnlAplicacaoQuiosque.Location = new System.Drawing.Point(18, 66);
            this.pnlAplicacaoQuiosque.Name = "pnlAplicacaoQuiosque";
            this.pnlAplicacaoQuiosque.Size = new System.Drawing.Size(441, 20);
            this.pnlAplicacaoQuiosque.TabIndex = 11;
            // 
            // lblQuiosque
            // 
            this.lblQuiosque.AutoSize = true;
            this.lblQuiosque.Location = new System.Drawing.Point(98, 0);
            this.lblQuiosque.Name = "lblQuiosque";
            this.lblQuiosque.Size = new System.Drawing.Size(55, 13);
            this.lblQuiosque.TabIndex = 11;
            this.lblQuiosque.TabStop = true;
            this.lblQuiosque.Text = "linkLabel4";
            this.lblQuiosque.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblQuiosque_LinkClicked);
            // 
            // lblDescQuiosque
            // 
            this.lblDescQuiosque.AutoSize = true;
            this.lblDescQuiosque.Location = new System.Drawing.Point(9, 0);
            this.lblDescQuiosque.Name = "lblDescQuiosque";
            this.lblDescQuiosque.Size = new System.Drawing.Size(66, 13);
            this.lblDescQuiosque.TabIndex = 10;
            this.lblDescQuiosque.Text = "QuiosqueRh";
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Location = new System.Drawing.Point(116, 26);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(55, 13);
            this.lblSite.TabIndex = 10;
            this.lblSite.TabStop = true;
            this.lblSite.Text = "linkLabel1";
            this.lblSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSite_LinkClicked);
            // 
            // lblSolicitacoes
            // 
            this.lblSolicitacoes.AutoSize = true;
            this.lblSolicitacoes.Location = new System.Drawing.Point(116, 52);
            this.lblSolicitacoes.Name = "lblSolicitacoes";
            this.lblSolicitacoes.Size = new System.Drawing.Size(55, 13);
            this.lblSolicitacoes.TabIndex = 8;
            this.lblSolicitacoes.TabStop = true;
            this.lblSolicitacoes.Text = "linkLabel3";
            this.lblSolicitacoes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSolicitacoes_LinkClicked);
            // 
            // lblPortal
            // 
            this.lblPortal.AutoSize = true;
            this.lblPortal.Location = new System.Drawing.Point(116, 39);
            this.lblPortal.Name = "lblPortal";
            this.lblPortal.Size = new System.Drawing.Size(55, 13);
            this.lblPortal.TabIndex = 7;
            this.lblPortal.TabStop = true;
            this.lblPortal.Text = "linkLabel2";
            this.lblPortal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPortal_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "SolicitacoesRh";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "PortalRh";
            // 
            // lblInformacao
            // 
            this.lblInformacao.AutoSize = true;
            this.lblInformacao.Location = new System.Drawing.Point(68, 26);
            this.lblInformacao.Name = "lblInformacao";
            this.lblInformacao.Size = new System.Drawing.Size(25, 13);
            this.lblInformacao.TabIndex = 2;
            this.lblInformacao.Text = "Site";
            // 
            // tbcConfiguracoes
            // 
            this.tbcConfiguracoes.Controls.Add(this.tabConexao);
            this.tbcConfiguracoes.Controls.Add(this.tabSmtp);
            this.tbcConfiguracoes.Controls.Add(this.tabSeguranca);
            this.tbcConfiguracoes.Controls.Add(this.tabCores);
            this.tbcConfiguracoes.Controls.Add(this.tabCalculoFA);
            this.tbcConfiguracoes.Location = new System.Drawing.Point(12, 126);
            this.tbcConfiguracoes.Name = "tbcConfiguracoes";
            this.tbcConfiguracoes.SelectedIndex = 0;
            this.tbcConfiguracoes.Size = new System.Drawing.Size(482, 256);
            this.tbcConfiguracoes.TabIndex = 0;
            // 
            // tabConexao
            // 
            this.tabConexao.Controls.Add(this.ctlConexao);
            this.tabConexao.Controls.Add(this.btnSalvarConexao);
            this.tabConexao.Location = new System.Drawing.Point(4, 22);
            this.tabConexao.Name = "tabConexao";
            this.tabConexao.Padding = new System.Windows.Forms.Padding(3);
            this.tabConexao.Size = new System.Drawing.Size(474, 230);
            this.tabConexao.TabIndex = 0;
            this.tabConexao.Text = "Conexão";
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
            this.btnSalvarConexao.Location = new System.Drawing.Point(396, 201);
            this.btnSalvarConexao.Name = "btnSalvarConexao";
            this.btnSalvarConexao.Size = new System.Drawing.Size(75, 23);
            this.btnSalvarConexao.TabIndex = 1;
            this.btnSalvarConexao.Text = "Salvar";
            this.btnSalvarConexao.UseVisualStyleBackColor = true;
            this.btnSalvarConexao.Click += new System.EventHandler(this.btnSalvarConexao_Click);
            // 
            // tabSmtp
            // 
            this.tabSmtp.Controls.Add(this.ctlSmtp);
            this.tabSmtp.Controls.Add(this.btnSalvarSmtp);
            this.tabSmtp.Location = new System.Drawing.Point(4, 22);
            this.tabSmtp.Name = "tabSmtp";
            this.tabSmtp.Padding = new System.Windows.Forms.Padding(3);
            this.tabSmtp.Size = new System.Drawing.Size(474, 230);
            this.tabSmtp.TabIndex = 1;
            this.tabSmtp.Text = "Smtp";
            this.tabSmtp.UseVisualStyleBackColor = true;
            // 
            // ctlSmtp
            // 
            this.ctlSmtp.Location = new System.Drawing.Point(6, 6);
            this.ctlSmtp.Name = "ctlSmtp";
            this.ctlSmtp.Size = new System.Drawing.Size(389, 169);
            this.ctlSmtp.TabIndex = 3;
            // 
            // btnSalvarSmtp
            // 
            this.btnSalvarSmtp.Location = new System.Drawing.Point(396, 201);
            this.btnSalvarSmtp.Name = "btnSalvarSmtp";
            this.btnSalvarSmtp.Size = new System.Drawing.Size(75, 23);
            this.btnSalvarSmtp.TabIndex = 2;
            this.btnSalvarSmtp.Text = "Salvar";
            this.btnSalvarSmtp.UseVisualStyleBackColor = true;
            this.btnSalvarSmtp.Click += new System.EventHandler(this.btnSalvarSmtp_Click);
            // 
            // tabSeguranca
            // 
            this.tabSeguranca.Controls.Add(this.ctlSeguranca);
            this.tabSeguranca.Controls.Add(this.tabControl1);
            this.tabSeguranca.Controls.Add(this.btnSalvarSeguranca);
            this.tabSeguranca.Location = new System.Drawing.Point(4, 22);
            this.tabSeguranca.Name = "tabSeguranca";
            this.tabSeguranca.Padding = new System.Windows.Forms.Padding(3);
            this.tabSeguranca.Size = new System.Drawing.Size(474, 230);
            this.tabSeguranca.TabIndex = 3;
            this.tabSeguranca.Text = "Segurança";
            this.tabSeguranca.UseVisualStyleBackColor = true;
            // 
            // ctlSeguranca
            // 
            this.ctlSeguranca.Location = new System.Drawing.Point(10, 7);
            this.ctlSeguranca.Name = "ctlSeguranca";
            this.ctlSeguranca.Size = new System.Drawing.Size(333, 29);
            this.ctlSeguranca.TabIndex = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabAutPortalQuiosque);
            this.tabControl1.Controls.Add(this.tabSolic);
            this.tabControl1.Location = new System.Drawing.Point(6, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(465, 154);
            this.tabControl1.TabIndex = 4;
            // 
            // tabAutPortalQuiosque
            // 
            this.tabAutPortalQuiosque.Controls.Add(this.ctlAutPortalQuiosque);
            this.tabAutPortalQuiosque.Location = new System.Drawing.Point(4, 22);
            this.tabAutPortalQuiosque.Name = "tabAutPortalQuiosque";
            this.tabAutPortalQuiosque.Padding = new System.Windows.Forms.Padding(3);
            this.tabAutPortalQuiosque.Size = new System.Drawing.Size(457, 128);
            this.tabAutPortalQuiosque.TabIndex = 0;
            this.tabAutPortalQuiosque.Text = "Aut. Portal/Quiosque";
            this.tabAutPortalQuiosque.UseVisualStyleBackColor = true;
            // 
            // ctlAutPortalQuiosque
            // 
            this.ctlAutPortalQuiosque.Location = new System.Drawing.Point(10, 7);
            this.ctlAutPortalQuiosque.Name = "ctlAutPortalQuiosque";
            this.ctlAutPortalQuiosque.Size = new System.Drawing.Size(358, 115);
            this.ctlAutPortalQuiosque.TabIndex = 4;
            this.ctlAutPortalQuiosque.TipoAplicacao = Alledor.Utils.Base.Entidades.Enumeradores.AppsSrhWeb.Quiosque;
            // 
            // tabSolic
            // 
            this.tabSolic.Controls.Add(this.ctlAutSolicitacoes);
            this.tabSolic.Location = new System.Drawing.Point(4, 22);
            this.tabSolic.Name = "tabSolic";
            this.tabSolic.Padding = new System.Windows.Forms.Padding(3);
            this.tabSolic.Size = new System.Drawing.Size(457, 128);
            this.tabSolic.TabIndex = 1;
            this.tabSolic.Text = "Aut. Solicitações";
            this.tabSolic.UseVisualStyleBackColor = true;
            // 
            // ctlAutSolicitacoes
            // 
            this.ctlAutSolicitacoes.Location = new System.Drawing.Point(6, 6);
            this.ctlAutSolicitacoes.Name = "ctlAutSolicitacoes";
            this.ctlAutSolicitacoes.Size = new System.Drawing.Size(358, 44);
            this.ctlAutSolicitacoes.TabIndex = 5;
            this.ctlAutSolicitacoes.TipoAplicacao = Alledor.Utils.Base.Entidades.Enumeradores.AppsSrhWeb.Solicitacoes;
            // 
            // btnSalvarSeguranca
            // 
            this.btnSalvarSeguranca.Location = new System.Drawing.Point(396, 201);
            this.btnSalvarSeguranca.Name = "btnSalvarSeguranca";
            this.btnSalvarSeguranca.Size = new System.Drawing.Size(75, 23);
            this.btnSalvarSeguranca.TabIndex = 2;
            this.btnSalvarSeguranca.Text = "Salvar";
            this.btnSalvarSeguranca.UseVisualStyleBackColor = true;
            this.btnSalvarSeguranca.Click += new System.EventHandler(this.btnSalvarSeguranca_Click);
            // 
            // tabCores
            // 
            this.tabCores.Controls.Add(this.ctlPalhetaSecundaria);
            this.tabCores.Controls.Add(this.ctlPalhetaMenu);
            this.tabCores.Controls.Add(this.ctlPalhetaPrimaria);
            this.tabCores.Controls.Add(this.btnSalvarCores);
            this.tabCores.Location = new System.Drawing.Point(4, 22);
            this.tabCores.Name = "tabCores";
            this.tabCores.Padding = new System.Windows.Forms.Padding(3);
            this.tabCores.Size = new System.Drawing.Size(474, 230);
            this.tabCores.TabIndex = 4;
            this.tabCores.Text = "Cores do Portal";
            this.tabCores.UseVisualStyleBackColor = true;
            // 
            // ctlPalhetaSecundaria
            // 
            this.ctlPalhetaSecundaria.Cor = System.Drawing.Color.Black;
            this.ctlPalhetaSecundaria.Descricao = "Cor secundária";
            this.ctlPalhetaSecundaria.Location = new System.Drawing.Point(-43, 50);
            this.ctlPalhetaSecundaria.Name = "ctlPalhetaSecundaria";
            this.ctlPalhetaSecundaria.Size = new System.Drawing.Size(361, 22);
            this.ctlPalhetaSecundaria.TabIndex = 12;
            // 
            // ctlPalhetaMenu
            // 
            this.ctlPalhetaMenu.Cor = System.Drawing.Color.Black;
            this.ctlPalhetaMenu.Descricao = "Cor do menu";
            this.ctlPalhetaMenu.Location = new System.Drawing.Point(-43, 78);
            this.ctlPalhetaMenu.Name = "ctlPalhetaMenu";
            this.ctlPalhetaMenu.Size = new System.Drawing.Size(362, 22);
            this.ctlPalhetaMenu.TabIndex = 11;
            // 
            // ctlPalhetaPrimaria
            // 
            this.ctlPalhetaPrimaria.Cor = System.Drawing.Color.Black;
            this.ctlPalhetaPrimaria.Descricao = "Cor primária";
            this.ctlPalhetaPrimaria.Location = new System.Drawing.Point(-43, 22);
            this.ctlPalhetaPrimaria.Name = "ctlPalhetaPrimaria";
            this.ctlPalhetaPrimaria.Size = new System.Drawing.Size(361, 22);
            this.ctlPalhetaPrimaria.TabIndex = 10;
            // 
            // btnSalvarCores
            // 
            this.btnSalvarCores.Location = new System.Drawing.Point(396, 201);
            this.btnSalvarCores.Name = "btnSalvarCores";
            this.btnSalvarCores.Size = new System.Drawing.Size(75, 23);
            this.btnSalvarCores.TabIndex = 9;
            this.btnSalvarCores.Text = "Salvar";
            this.btnSalvarCores.UseVisualStyleBackColor = true;
            this.btnSalvarCores.Click += new System.EventHandler(this.btnSalvarCores_Click);
            // 
            // tabCalculoFA
            // 
            this.tabCalculoFA.Controls.Add(this.ctlCalculoFA);
            this.tabCalculoFA.Controls.Add(this.btnSalvarCalculoFA);
            this.tabCalculoFA.Location = new System.Drawing.Point(4, 22);
            this.tabCalculoFA.Name = "tabCalculoFA";
            this.tabCalculoFA.Padding = new System.Windows.Forms.Padding(3);
            this.tabCalculoFA.Size = new System.Drawing.Size(474, 230);
            this.tabCalculoFA.TabIndex = 1;
            this.tabCalculoFA.Text = "Acerto do Ponto";
            this.tabCalculoFA.UseVisualStyleBackColor = true;
            // 
            // ctlCalculoFA
            // 
            this.ctlCalculoFA.Location = new System.Drawing.Point(6, 6);
            this.ctlCalculoFA.Name = "ctlCalculoFA";
            this.ctlCalculoFA.Size = new System.Drawing.Size(384, 218);
            this.ctlCalculoFA.TabIndex = 3;
            this.ctlCalculoFA.TipoCalculo = null;
            this.ctlCalculoFA.TipoConexao = null;
            // 
            // btnSalvarCalculoFA
            // 
            this.btnSalvarCalculoFA.Location = new System.Drawing.Point(396, 201);
            this.btnSalvarCalculoFA.Name = "btnSalvarCalculoFA";
            this.btnSalvarCalculoFA.Size = new System.Drawing.Size(75, 23);
            this.btnSalvarCalculoFA.TabIndex = 2;
            this.btnSalvarCalculoFA.Text = "Salvar";
            this.btnSalvarCalculoFA.UseVisualStyleBackColor = true;
            this.btnSalvarCalculoFA.Click += new System.EventHandler(this.btnSalvarCalculoFA_Click);
            // 
            // FormCfgSRHWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(508, 394);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbcConfiguracoes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormCfgSRHWeb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurador SrhWeb";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCfgSRHWeb_FormClosing);
            this.Load += new System.EventHandler(this.FormCfgSRHWeb_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlAplicacaoQuiosque.ResumeLayout(false);
            this.pnlAplicacaoQuiosque.PerformLayout();
            this.tbcConfiguracoes.ResumeLayout(false);
            this.tabConexao.ResumeLayout(false);
            this.tabSmtp.ResumeLayout(false);
            this.tabSeguranca.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabAutPortalQuiosque.ResumeLayout(false);
            this.tabSolic.ResumeLayout(false);
            this.tabCores.ResumeLayout(false);
            this.tabCalculoFA.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcConfiguracoes;
        private System.Windows.Forms.TabPage tabConexao;
        private System.Windows.Forms.TabPage tabSmtp;
        private System.Windows.Forms.TabPage tabCalculoFA;
        private System.Windows.Forms.TabPage tabSeguranca;
        private System.Windows.Forms.Button btnSalvarConexao;
        private System.Windows.Forms.Button btnSalvarSmtp;
        private System.Windows.Forms.Button btnSalvarCalculoFA;
        private System.Windows.Forms.Button btnSalvarSeguranca;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblInformacao;
        private System.Windows.Forms.LinkLabel lblSolicitacoes;
        private System.Windows.Forms.LinkLabel lblPortal;
        private System.Windows.Forms.LinkLabel lblSite;
        private System.Windows.Forms.TabPage tabCores;
        private System.Windows.Forms.Button btnSalvarCores;
        private System.Windows.Forms.Panel pnlAplicacaoQuiosque;
        private System.Windows.Forms.LinkLabel lblQuiosque;
        private System.Windows.Forms.Label lblDescQuiosque;
        private Alledor.Utils.Controles.PalhetaDeCor ctlPalhetaPrimaria;
        private Alledor.Utils.Controles.PalhetaDeCor ctlPalhetaSecundaria;
        private Alledor.Utils.Controles.PalhetaDeCor ctlPalhetaMenu;
        private Alledor.Utils.Controles.Conexao ctlConexao;
        private Alledor.Utils.Controles.Smtp ctlSmtp;
        private Alledor.Utils.Controles.CalculoFA ctlCalculoFA;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabAutPortalQuiosque;
        private System.Windows.Forms.TabPage tabSolic;
        private Alledor.Utils.Controles.Seguranca ctlSeguranca;
        private Alledor.Utils.Controles.Autenticacao ctlAutSolicitacoes;
        private Alledor.Utils.Controles.Autenticacao ctlAutPortalQuiosque;
    }
}

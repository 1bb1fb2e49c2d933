/*
 * Lays out the mail-server form: text boxes for server, port, email, user and password, an SSL
 * check box, and a send button wired to btnTestarEnvio_Click. SmtpValido checks the boxes in the
 * same order as their tab order. ConfiguracaoDeSmtp turns the boxes into a ConfiguracaoDeSmtp, and
 * MontarConfiguracaoStmp fills them back in.
 */
namespace Alledor.Utils.Controles
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System;

    public partial class Smtp
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUsuarioSMTP = new System.Windows.Forms.TextBox();
            this.lblSenhaSMTP = new System.Windows.Forms.Label();
            this.txtServidorSMTP = new System.Windows.Forms.TextBox();
            this.lblUsuarioSMTP = new System.Windows.Forms.Label();
            this.txtSenhaSMTP = new System.Windows.Forms.TextBox();
            this.lblEmailSMTP = new System.Windows.Forms.Label();
            this.txtEmailSMTP = new System.Windows.Forms.TextBox();
            this.lblPortalSMTP = new System.Windows.Forms.Label();
            this.txtPortalSMTP = new System.Windows.Forms.TextBox();
            this.lblServidorSmtp = new System.Windows.Forms.Label();
            this.chkHabilitarSsl = new System.Windows.Forms.CheckBox();
            this.btnTestarEnvio = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtUsuarioSMTP
            // 
            this.txtUsuarioSMTP.Location = new System.Drawing.Point(70, 90);
            this.txtUsuarioSMTP.Name = "txtUsuarioSMTP";
            this.txtUsuarioSMTP.Size = new System.Drawing.Size(230, 20);
            this.txtUsuarioSMTP.TabIndex = 3;
            // 
            // lblSenhaSMTP
            // 
            this.lblSenhaSMTP.AutoSize = true;
            this.lblSenhaSMTP.Location = new System.Drawing.Point(26, 119);
            this.lblSenhaSMTP.Name = "lblSenhaSMTP";
            this.lblSenhaSMTP.Size = new System.Drawing.Size(38, 13);
            this.lblSenhaSMTP.TabIndex = 20;
            this.lblSenhaSMTP.Text = "Senha";
            // 
            // txtServidorSMTP
            // 
            this.txtServidorSMTP.Location = new System.Drawing.Point(70, 12);
            this.txtServidorSMTP.Name = "txtServidorSMTP";
            this.txtServidorSMTP.Size = new System.Drawing.Size(230, 20);
            this.txtServidorSMTP.TabIndex = 0;
            // 
            // lblUsuarioSMTP
            // 
            this.lblUsuarioSMTP.AutoSize = true;
            this.lblUsuarioSMTP.Location = new System.Drawing.Point(24, 93);
            this.lblUsuarioSMTP.Name = "lblUsuarioSMTP";
            this.lblUsuarioSMTP.Size = new System.Drawing.Size(43, 13);
            this.lblUsuarioSMTP.TabIndex = 18;
            this.lblUsuarioSMTP.Text = "Usuário";
            // 
            // txtSenhaSMTP
            // 
            this.txtSenhaSMTP.Location = new System.Drawing.Point(70, 116);
            this.txtSenhaSMTP.Name = "txtSenhaSMTP";
            this.txtSenhaSMTP.PasswordChar = '*';
            this.txtSenhaSMTP.Size = new System.Drawing.Size(230, 20);
            this.txtSenhaSMTP.TabIndex = 4;
            // 
            // lblEmailSMTP
            // 
            this.lblEmailSMTP.AutoSize = true;
            this.lblEmailSMTP.Location = new System.Drawing.Point(32, 67);
            this.lblEmailSMTP.Name = "lblEmailSMTP";
            this.lblEmailSMTP.Size = new System.Drawing.Size(32, 13);
            this.lblEmailSMTP.TabIndex = 16;
            this.lblEmailSMTP.Text = "Email";
            // 
            // txtEmailSMTP
            // 
            this.txtEmailSMTP.Location = new System.Drawing.Point(70, 64);
            this.txtEmailSMTP.Name = "txtEmailSMTP";
            this.txtEmailSMTP.Size = new System.Drawing.Size(230, 20);
            this.txtEmailSMTP.TabIndex = 2;
            // 
            // lblPortalSMTP
            // 
            this.lblPortalSMTP.AutoSize = true;
            this.lblPortalSMTP.Location = new System.Drawing.Point(32, 41);
            this.lblPortalSMTP.Name = "lblPortalSMTP";
            this.lblPortalSMTP.Size = new System.Drawing.Size(32, 13);
            this.lblPortalSMTP.TabIndex = 14;
            this.lblPortalSMTP.Text = "Porta";
            // 
            // txtPortalSMTP
            // 
            this.txtPortalSMTP.Location = new System.Drawing.Point(70, 38);
            this.txtPortalSMTP.Name = "txtPortalSMTP";
            this.txtPortalSMTP.Size = new System.Drawing.Size(62, 20);
            this.txtPortalSMTP.TabIndex = 1;
            // 
            // lblServidorSmtp
            // 
            this.lblServidorSmtp.AutoSize = true;
            this.lblServidorSmtp.Location = new System.Drawing.Point(18, 15);
            this.lblServidorSmtp.Name = "lblServidorSmtp";
            this.lblServidorSmtp.Size = new System.Drawing.Size(46, 13);
            this.lblServidorSmtp.TabIndex = 12;
            this.lblServidorSmtp.Text = "Servidor";
            // 
            // chkHabilitarSsl
            // 
            this.chkHabilitarSsl.AutoSize = true;
            this.chkHabilitarSsl.Location = new System.Drawing.Point(70, 142);
            this.chkHabilitarSsl.Name = "chkHabilitarSsl";
            this.chkHabilitarSsl.Size = new System.Drawing.Size(87, 17);
            this.chkHabilitarSsl.TabIndex = 5;
            this.chkHabilitarSsl.Text = "Habilitar SSL";
            this.chkHabilitarSsl.UseVisualStyleBackColor = true;
            // 
            // btnTestarEnvio
            // 
            this.btnTestarEnvio.Location = new System.Drawing.Point(306, 116);
            this.btnTestarEnvio.Name = "btnTestarEnvio";
            this.btnTestarEnvio.Size = new System.Drawing.Size(75, 22);
            this.btnTestarEnvio.TabIndex = 21;
            this.btnTestarEnvio.Text = "Enviar";
            this.btnTestarEnvio.UseVisualStyleBackColor = true;
            this.btnTestarEnvio.Click += new System.EventHandler(this.btnTestarEnvio_Click);
            // 
            // Smtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnTestarEnvio);
            this.Controls.Add(this.chkHabilitarSsl);
            this.Controls.Add(this.txtUsuarioSMTP);
            this.Controls.Add(this.lblSenhaSMTP);
            this.Controls.Add(this.txtServidorSMTP);
            this.Controls.Add(this.lblUsuarioSMTP);
            this.Controls.Add(this.txtSenhaSMTP);
            this.Controls.Add(this.lblEmailSMTP);
            this.Controls.Add(this.txtEmailSMTP);
            this.Controls.Add(this.lblPortalSMTP);
            this.Controls.Add(this.txtPortalSMTP);
            this.Controls.Add(this.lblServidorSmtp);
            this.Name = "Smtp";
            this.Size = new System.Drawing.Size(389, 169);
            this.Load += new System.EventHandler(this.Smtp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox txtUsuarioSMTP;
        private Label lblSenhaSMTP;
        private TextBox txtServidorSMTP;
        private Label lblUsuarioSMTP;
        private TextBox txtSenhaSMTP;
        private Label lblEmailSMTP;
        private TextBox txtEmailSMTP;
        private Label lblPortalSMTP;
        /// <summary>
        /// ConfiguracaoDeSmtp runs int.Parse on this text, so a value like "25x" throws unless
        /// SmtpValido rejected it first; during a test send, the catch shows that message.
        /// </summary>
        private TextBox txtPortalSMTP;
        private Label lblServidorSmtp;
        private CheckBox chkHabilitarSsl;
        private Button btnTestarEnvio;
    }
}

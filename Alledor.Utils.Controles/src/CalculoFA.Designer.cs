namespace Alledor.Utils.Controles
{
    partial class CalculoFA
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblTipoCalculo = new System.Windows.Forms.Label();
            this.cmbTipoCalculo = new System.Windows.Forms.ComboBox();
            this.lblIpDoServidor = new System.Windows.Forms.Label();
            this.txtIpDoServidor = new System.Windows.Forms.TextBox();
            this.lblPorta = new System.Windows.Forms.Label();
            this.nudPorta = new System.Windows.Forms.NumericUpDown();
            this.lblTipoConexao = new System.Windows.Forms.Label();
            this.cmbTipoConexao = new System.Windows.Forms.ComboBox();
            this.chkGerarArquivos = new System.Windows.Forms.CheckBox();
            this.lblDiretorioDoConsole = new System.Windows.Forms.Label();
            this.txtDiretorioDoConsole = new System.Windows.Forms.TextBox();
            this.lblDiretorioDoConsoleGeracaoDeAcesso = new System.Windows.Forms.Label();
            this.txtDiretorioDoConsoleGeracaoDeAcesso = new System.Windows.Forms.TextBox();
            this.lblDiretorioDosMaps = new System.Windows.Forms.Label();
            this.txtDiretorioDosMaps = new System.Windows.Forms.TextBox();
            this.lblDiretorioDeLogs = new System.Windows.Forms.Label();
            this.txtDiretorioDeLogs = new System.Windows.Forms.TextBox();
            this.lblTempoLimite = new System.Windows.Forms.Label();
            this.nudTempoLimite = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudPorta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempoLimite)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTipoCalculo
            // 
            this.lblTipoCalculo.Location = new System.Drawing.Point(3, 6);
            this.lblTipoCalculo.Name = "lblTipoCalculo";
            this.lblTipoCalculo.Size = new System.Drawing.Size(160, 13);
            this.lblTipoCalculo.Text = "Tipo do cálculo";
            this.lblTipoCalculo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbTipoCalculo
            // 
            this.cmbTipoCalculo.Location = new System.Drawing.Point(169, 3);
            this.cmbTipoCalculo.Name = "cmbTipoCalculo";
            this.cmbTipoCalculo.Size = new System.Drawing.Size(200, 20);
            this.cmbTipoCalculo.TabIndex = 0;
            this.cmbTipoCalculo.DisplayMember = "Value";
            this.cmbTipoCalculo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblIpDoServidor
            // 
            this.lblIpDoServidor.Location = new System.Drawing.Point(3, 27);
            this.lblIpDoServidor.Name = "lblIpDoServidor";
            this.lblIpDoServidor.Size = new System.Drawing.Size(160, 13);
            this.lblIpDoServidor.Text = "Servidor de cálculo";
            this.lblIpDoServidor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtIpDoServidor
            // 
            this.txtIpDoServidor.Location = new System.Drawing.Point(169, 24);
            this.txtIpDoServidor.Name = "txtIpDoServidor";
            this.txtIpDoServidor.Size = new System.Drawing.Size(200, 20);
            this.txtIpDoServidor.TabIndex = 1;
            // 
            // lblPorta
            // 
            this.lblPorta.Location = new System.Drawing.Point(3, 48);
            this.lblPorta.Name = "lblPorta";
            this.lblPorta.Size = new System.Drawing.Size(160, 13);
            this.lblPorta.Text = "Porta";
            this.lblPorta.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudPorta
            // 
            this.nudPorta.Location = new System.Drawing.Point(169, 45);
            this.nudPorta.Name = "nudPorta";
            this.nudPorta.Size = new System.Drawing.Size(80, 20);
            this.nudPorta.TabIndex = 2;
            this.nudPorta.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // lblTipoConexao
            // 
            this.lblTipoConexao.Location = new System.Drawing.Point(3, 69);
            this.lblTipoConexao.Name = "lblTipoConexao";
            this.lblTipoConexao.Size = new System.Drawing.Size(160, 13);
            this.lblTipoConexao.Text = "Tipo de conexão";
            this.lblTipoConexao.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbTipoConexao
            // 
            this.cmbTipoConexao.Location = new System.Drawing.Point(169, 66);
            this.cmbTipoConexao.Name = "cmbTipoConexao";
            this.cmbTipoConexao.Size = new System.Drawing.Size(200, 20);
            this.cmbTipoConexao.TabIndex = 3;
            this.cmbTipoConexao.DisplayMember = "Value";
            this.cmbTipoConexao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // chkGerarArquivos
            // 
            this.chkGerarArquivos.Location = new System.Drawing.Point(169, 87);
            this.chkGerarArquivos.Name = "chkGerarArquivos";
            this.chkGerarArquivos.Size = new System.Drawing.Size(200, 20);
            this.chkGerarArquivos.TabIndex = 4;
            this.chkGerarArquivos.AutoSize = true;
            this.chkGerarArquivos.Text = "Gerar arquivos de cálculo";
            // 
            // lblDiretorioDoConsole
            // 
            this.lblDiretorioDoConsole.Location = new System.Drawing.Point(3, 111);
            this.lblDiretorioDoConsole.Name = "lblDiretorioDoConsole";
            this.lblDiretorioDoConsole.Size = new System.Drawing.Size(160, 13);
            this.lblDiretorioDoConsole.Text = "Diretório do console";
            this.lblDiretorioDoConsole.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDiretorioDoConsole
            // 
            this.txtDiretorioDoConsole.Location = new System.Drawing.Point(169, 108);
            this.txtDiretorioDoConsole.Name = "txtDiretorioDoConsole";
            this.txtDiretorioDoConsole.Size = new System.Drawing.Size(200, 20);
            this.txtDiretorioDoConsole.TabIndex = 5;
            // 
            // lblDiretorioDoConsoleGeracaoDeAcesso
            // 
            this.lblDiretorioDoConsoleGeracaoDeAcesso.Location = new System.Drawing.Point(3, 132);
            this.lblDiretorioDoConsoleGeracaoDeAcesso.Name = "lblDiretorioDoConsoleGeracaoDeAcesso";
            this.lblDiretorioDoConsoleGeracaoDeAcesso.Size = new System.Drawing.Size(160, 13);
            this.lblDiretorioDoConsoleGeracaoDeAcesso.Text = "Console de geração de acesso";
            this.lblDiretorioDoConsoleGeracaoDeAcesso.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDiretorioDoConsoleGeracaoDeAcesso
            // 
            this.txtDiretorioDoConsoleGeracaoDeAcesso.Location = new System.Drawing.Point(169, 129);
            this.txtDiretorioDoConsoleGeracaoDeAcesso.Name = "txtDiretorioDoConsoleGeracaoDeAcesso";
            this.txtDiretorioDoConsoleGeracaoDeAcesso.Size = new System.Drawing.Size(200, 20);
            this.txtDiretorioDoConsoleGeracaoDeAcesso.TabIndex = 6;
            // 
            // lblDiretorioDosMaps
            // 
            this.lblDiretorioDosMaps.Location = new System.Drawing.Point(3, 153);
            this.lblDiretorioDosMaps.Name = "lblDiretorioDosMaps";
            this.lblDiretorioDosMaps.Size = new System.Drawing.Size(160, 13);
            this.lblDiretorioDosMaps.Text = "Diretório dos maps";
            this.lblDiretorioDosMaps.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDiretorioDosMaps
            // 
            this.txtDiretorioDosMaps.Location = new System.Drawing.Point(169, 150);
            this.txtDiretorioDosMaps.Name = "txtDiretorioDosMaps";
            this.txtDiretorioDosMaps.Size = new System.Drawing.Size(200, 20);
            this.txtDiretorioDosMaps.TabIndex = 7;
            // 
            // lblDiretorioDeLogs
            // 
            this.lblDiretorioDeLogs.Location = new System.Drawing.Point(3, 174);
            this.lblDiretorioDeLogs.Name = "lblDiretorioDeLogs";
            this.lblDiretorioDeLogs.Size = new System.Drawing.Size(160, 13);
            this.lblDiretorioDeLogs.Text = "Diretório de logs";
            this.lblDiretorioDeLogs.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDiretorioDeLogs
            // 
            this.txtDiretorioDeLogs.Location = new System.Drawing.Point(169, 171);
            this.txtDiretorioDeLogs.Name = "txtDiretorioDeLogs";
            this.txtDiretorioDeLogs.Size = new System.Drawing.Size(200, 20);
            this.txtDiretorioDeLogs.TabIndex = 8;
            // 
            // lblTempoLimite
            // 
            this.lblTempoLimite.Location = new System.Drawing.Point(3, 195);
            this.lblTempoLimite.Name = "lblTempoLimite";
            this.lblTempoLimite.Size = new System.Drawing.Size(160, 13);
            this.lblTempoLimite.Text = "Tempo limite do console (s)";
            this.lblTempoLimite.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudTempoLimite
            // 
            this.nudTempoLimite.Location = new System.Drawing.Point(169, 192);
            this.nudTempoLimite.Name = "nudTempoLimite";
            this.nudTempoLimite.Size = new System.Drawing.Size(80, 20);
            this.nudTempoLimite.TabIndex = 9;
            this.nudTempoLimite.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.nudTempoLimite.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTempoLimite.Value = new decimal(new int[] { 180, 0, 0, 0 });
            // 
            // CalculoFA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTipoCalculo);
            this.Controls.Add(this.cmbTipoCalculo);
            this.Controls.Add(this.lblIpDoServidor);
            this.Controls.Add(this.txtIpDoServidor);
            this.Controls.Add(this.lblPorta);
            this.Controls.Add(this.nudPorta);
            this.Controls.Add(this.lblTipoConexao);
            this.Controls.Add(this.cmbTipoConexao);
            this.Controls.Add(this.chkGerarArquivos);
            this.Controls.Add(this.lblDiretorioDoConsole);
            this.Controls.Add(this.txtDiretorioDoConsole);
            this.Controls.Add(this.lblDiretorioDoConsoleGeracaoDeAcesso);
            this.Controls.Add(this.txtDiretorioDoConsoleGeracaoDeAcesso);
            this.Controls.Add(this.lblDiretorioDosMaps);
            this.Controls.Add(this.txtDiretorioDosMaps);
            this.Controls.Add(this.lblDiretorioDeLogs);
            this.Controls.Add(this.txtDiretorioDeLogs);
            this.Controls.Add(this.lblTempoLimite);
            this.Controls.Add(this.nudTempoLimite);
            this.Name = "CalculoFA";
            this.Size = new System.Drawing.Size(384, 218);
            ((System.ComponentModel.ISupportInitialize)(this.nudPorta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempoLimite)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTipoCalculo;
        private System.Windows.Forms.ComboBox cmbTipoCalculo;
        private System.Windows.Forms.Label lblIpDoServidor;
        private System.Windows.Forms.TextBox txtIpDoServidor;
        private System.Windows.Forms.Label lblPorta;
        private System.Windows.Forms.NumericUpDown nudPorta;
        private System.Windows.Forms.Label lblTipoConexao;
        private System.Windows.Forms.ComboBox cmbTipoConexao;
        private System.Windows.Forms.CheckBox chkGerarArquivos;
        private System.Windows.Forms.Label lblDiretorioDoConsole;
        private System.Windows.Forms.TextBox txtDiretorioDoConsole;
        private System.Windows.Forms.Label lblDiretorioDoConsoleGeracaoDeAcesso;
        private System.Windows.Forms.TextBox txtDiretorioDoConsoleGeracaoDeAcesso;
        private System.Windows.Forms.Label lblDiretorioDosMaps;
        private System.Windows.Forms.TextBox txtDiretorioDosMaps;
        private System.Windows.Forms.Label lblDiretorioDeLogs;
        private System.Windows.Forms.TextBox txtDiretorioDeLogs;
        private System.Windows.Forms.Label lblTempoLimite;
        private System.Windows.Forms.NumericUpDown nudTempoLimite;
    }
}

namespace Alledor.Utils.Controles
{
    partial class Autenticacao
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados.</param>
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
            this.cmbTipoAutenticacao = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlValoresLdap = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtServidorLdap = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDominioLdap = new System.Windows.Forms.TextBox();
            this.pnlValoresLdap.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbTipoAutenticacao
            // 
            this.cmbTipoAutenticacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoAutenticacao.FormattingEnabled = true;
            this.cmbTipoAutenticacao.Location = new System.Drawing.Point(66, 12);
            this.cmbTipoAutenticacao.Name = "cmbTipoAutenticacao";
            this.cmbTipoAutenticacao.Size = new System.Drawing.Size(225, 21);
            this.cmbTipoAutenticacao.TabIndex = 0;
            this.cmbTipoAutenticacao.SelectedIndexChanged += new System.EventHandler(this.cmbTipoAutenticacao_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 28;
            this.label8.Text = "Modo";
            // 
            // pnlValoresLdap
            // 
            this.pnlValoresLdap.Controls.Add(this.label10);
            this.pnlValoresLdap.Controls.Add(this.txtServidorLdap);
            this.pnlValoresLdap.Controls.Add(this.label9);
            this.pnlValoresLdap.Controls.Add(this.txtDominioLdap);
            this.pnlValoresLdap.Location = new System.Drawing.Point(8, 39);
            this.pnlValoresLdap.Name = "pnlValoresLdap";
            this.pnlValoresLdap.Size = new System.Drawing.Size(342, 64);
            this.pnlValoresLdap.TabIndex = 31;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 36);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 13);
            this.label10.TabIndex = 34;
            this.label10.Text = "Servidor";
            // 
            // txtServidorLdap
            // 
            this.txtServidorLdap.Location = new System.Drawing.Point(58, 33);
            this.txtServidorLdap.Name = "txtServidorLdap";
            this.txtServidorLdap.Size = new System.Drawing.Size(275, 20);
            this.txtServidorLdap.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "Domínio";
            // 
            // txtDominioLdap
            // 
            this.txtDominioLdap.Location = new System.Drawing.Point(58, 7);
            this.txtDominioLdap.Name = "txtDominioLdap";
            this.txtDominioLdap.Size = new System.Drawing.Size(275, 20);
            this.txtDominioLdap.TabIndex = 1;
            // 
            // Autenticacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlValoresLdap);
            this.Controls.Add(this.cmbTipoAutenticacao);
            this.Controls.Add(this.label8);
            this.Name = "Autenticacao";
            this.Size = new System.Drawing.Size(358, 115);
            this.pnlValoresLdap.ResumeLayout(false);
            this.pnlValoresLdap.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbTipoAutenticacao;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnlValoresLdap;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtServidorLdap;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDominioLdap;
    }
}

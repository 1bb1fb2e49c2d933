namespace Alledor.Utils.Controles
{
    partial class CertificadoDigital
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
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCertificados = new System.Windows.Forms.ComboBox();
            this.lstCertificado = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.txtSenhaPIN = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkMostrarSenha = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Certificado";
            // 
            // cmbCertificados
            // 
            this.cmbCertificados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCertificados.FormattingEnabled = true;
            this.cmbCertificados.Location = new System.Drawing.Point(105, 13);
            this.cmbCertificados.Name = "cmbCertificados";
            this.cmbCertificados.Size = new System.Drawing.Size(363, 21);
            this.cmbCertificados.TabIndex = 23;
            this.cmbCertificados.SelectedIndexChanged += new System.EventHandler(this.cmbCertificados_SelectedIndexChanged);
            // 
            // lstCertificado
            // 
            this.lstCertificado.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCertificado.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstCertificado.Location = new System.Drawing.Point(6, 67);
            this.lstCertificado.Name = "lstCertificado";
            this.lstCertificado.Size = new System.Drawing.Size(484, 271);
            this.lstCertificado.TabIndex = 29;
            this.lstCertificado.UseCompatibleStateImageBehavior = false;
            this.lstCertificado.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Valor";
            this.columnHeader2.Width = 268;
            // 
            // txtSenhaPIN
            // 
            this.txtSenhaPIN.Enabled = false;
            this.txtSenhaPIN.Location = new System.Drawing.Point(105, 41);
            this.txtSenhaPIN.Name = "txtSenhaPIN";
            this.txtSenhaPIN.Size = new System.Drawing.Size(129, 20);
            this.txtSenhaPIN.TabIndex = 30;
            this.txtSenhaPIN.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Senha do PIN";
            // 
            // chkMostrarSenha
            // 
            this.chkMostrarSenha.AutoSize = true;
            this.chkMostrarSenha.Enabled = false;
            this.chkMostrarSenha.Location = new System.Drawing.Point(240, 44);
            this.chkMostrarSenha.Name = "chkMostrarSenha";
            this.chkMostrarSenha.Size = new System.Drawing.Size(93, 17);
            this.chkMostrarSenha.TabIndex = 33;
            this.chkMostrarSenha.Text = "Mostrar senha";
            this.chkMostrarSenha.UseVisualStyleBackColor = true;
            this.chkMostrarSenha.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // CertificadoDigital
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkMostrarSenha);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSenhaPIN);
            this.Controls.Add(this.lstCertificado);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbCertificados);
            this.Name = "CertificadoDigital";
            this.Size = new System.Drawing.Size(493, 341);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCertificados;
        private System.Windows.Forms.ListView lstCertificado;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TextBox txtSenhaPIN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkMostrarSenha;
    }
}

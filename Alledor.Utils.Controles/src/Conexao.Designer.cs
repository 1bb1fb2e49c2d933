namespace Alledor.Utils.Controles
{
    partial class Conexao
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
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtConexaoSenha = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtConexaoUsuario = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtConexaoBanco = new System.Windows.Forms.TextBox();
            this.cmbConexaoTipoBanco = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtConexaoServidor = new System.Windows.Forms.TextBox();
            this.btnConectar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 44;
            this.label5.Text = "Banco";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "Senha";
            // 
            // txtConexaoSenha
            // 
            this.txtConexaoSenha.Location = new System.Drawing.Point(70, 118);
            this.txtConexaoSenha.Name = "txtConexaoSenha";
            this.txtConexaoSenha.PasswordChar = '*';
            this.txtConexaoSenha.Size = new System.Drawing.Size(230, 20);
            this.txtConexaoSenha.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 42;
            this.label3.Text = "Usuário";
            // 
            // txtConexaoUsuario
            // 
            this.txtConexaoUsuario.Location = new System.Drawing.Point(70, 92);
            this.txtConexaoUsuario.Name = "txtConexaoUsuario";
            this.txtConexaoUsuario.Size = new System.Drawing.Size(230, 20);
            this.txtConexaoUsuario.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "Base";
            // 
            // txtConexaoBanco
            // 
            this.txtConexaoBanco.Location = new System.Drawing.Point(69, 66);
            this.txtConexaoBanco.Name = "txtConexaoBanco";
            this.txtConexaoBanco.Size = new System.Drawing.Size(231, 20);
            this.txtConexaoBanco.TabIndex = 2;
            // 
            // cmbConexaoTipoBanco
            // 
            this.cmbConexaoTipoBanco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConexaoTipoBanco.FormattingEnabled = true;
            this.cmbConexaoTipoBanco.Items.AddRange(new object[] {
            "Oracle",
            "SQL Server"});
            this.cmbConexaoTipoBanco.Location = new System.Drawing.Point(69, 12);
            this.cmbConexaoTipoBanco.Name = "cmbConexaoTipoBanco";
            this.cmbConexaoTipoBanco.Size = new System.Drawing.Size(231, 21);
            this.cmbConexaoTipoBanco.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "Servidor";
            // 
            // txtConexaoServidor
            // 
            this.txtConexaoServidor.Location = new System.Drawing.Point(70, 40);
            this.txtConexaoServidor.Name = "txtConexaoServidor";
            this.txtConexaoServidor.Size = new System.Drawing.Size(230, 20);
            this.txtConexaoServidor.TabIndex = 1;
            // 
            // btnConectar
            // 
            this.btnConectar.Location = new System.Drawing.Point(306, 118);
            this.btnConectar.Name = "btnConectar";
            this.btnConectar.Size = new System.Drawing.Size(75, 22);
            this.btnConectar.TabIndex = 45;
            this.btnConectar.Text = "Conectar";
            this.btnConectar.UseVisualStyleBackColor = true;
            this.btnConectar.Click += new System.EventHandler(this.btnConectar_Click);
            // 
            // Conexao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnConectar);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtConexaoSenha);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtConexaoUsuario);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtConexaoBanco);
            this.Controls.Add(this.cmbConexaoTipoBanco);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtConexaoServidor);
            this.Name = "Conexao";
            this.Size = new System.Drawing.Size(387, 148);
            this.Load += new System.EventHandler(this.Conexao_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtConexaoSenha;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtConexaoUsuario;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtConexaoBanco;
        private System.Windows.Forms.ComboBox cmbConexaoTipoBanco;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtConexaoServidor;
        private System.Windows.Forms.Button btnConectar;
    }
}

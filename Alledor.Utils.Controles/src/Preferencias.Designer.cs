namespace Alledor.Utils.Controles
{
    partial class Preferencias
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
            this.cmbAmbiente = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nudIntervalo = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.fbdDiretorioDeLogs = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDiretorioDeLogs = new System.Windows.Forms.Button();
            this.txtDiretorioDeLogs = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkGerarLogs = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalo)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(25, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(187, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Identificação do Ambiente";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbAmbiente
            // 
            this.cmbAmbiente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAmbiente.FormattingEnabled = true;
            this.cmbAmbiente.Location = new System.Drawing.Point(218, 13);
            this.cmbAmbiente.Name = "cmbAmbiente";
            this.cmbAmbiente.Size = new System.Drawing.Size(201, 21);
            this.cmbAmbiente.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Intervalo de Monitoração dos Eventos";
            // 
            // nudIntervalo
            // 
            this.nudIntervalo.Location = new System.Drawing.Point(218, 41);
            this.nudIntervalo.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudIntervalo.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudIntervalo.Name = "nudIntervalo";
            this.nudIntervalo.Size = new System.Drawing.Size(80, 20);
            this.nudIntervalo.TabIndex = 29;
            this.nudIntervalo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudIntervalo.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(304, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "segundos";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkGerarLogs);
            this.groupBox1.Controls.Add(this.btnDiretorioDeLogs);
            this.groupBox1.Controls.Add(this.txtDiretorioDeLogs);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(28, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(402, 52);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            // 
            // btnDiretorioDeLogs
            // 
            this.btnDiretorioDeLogs.Image = global::Alledor.Utils.Controles.Properties.Resources.icone_pasta;
            this.btnDiretorioDeLogs.Location = new System.Drawing.Point(369, 21);
            this.btnDiretorioDeLogs.Name = "btnDiretorioDeLogs";
            this.btnDiretorioDeLogs.Size = new System.Drawing.Size(22, 22);
            this.btnDiretorioDeLogs.TabIndex = 37;
            this.btnDiretorioDeLogs.UseVisualStyleBackColor = true;
            this.btnDiretorioDeLogs.Click += new System.EventHandler(this.btnDiretorioDeLogs_Click);
            // 
            // txtDiretorioDeLogs
            // 
            this.txtDiretorioDeLogs.Location = new System.Drawing.Point(101, 22);
            this.txtDiretorioDeLogs.Name = "txtDiretorioDeLogs";
            this.txtDiretorioDeLogs.Size = new System.Drawing.Size(262, 20);
            this.txtDiretorioDeLogs.TabIndex = 36;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "Diretório de Logs";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkGerarLogs
            // 
            this.chkGerarLogs.AutoSize = true;
            this.chkGerarLogs.Checked = true;
            this.chkGerarLogs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGerarLogs.Location = new System.Drawing.Point(9, -1);
            this.chkGerarLogs.Name = "chkGerarLogs";
            this.chkGerarLogs.Size = new System.Drawing.Size(78, 17);
            this.chkGerarLogs.TabIndex = 38;
            this.chkGerarLogs.Text = "Gerar Logs";
            this.chkGerarLogs.UseVisualStyleBackColor = true;
            this.chkGerarLogs.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // Preferencias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudIntervalo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbAmbiente);
            this.Name = "Preferencias";
            this.Size = new System.Drawing.Size(483, 213);
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalo)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmbAmbiente;
        public System.Windows.Forms.NumericUpDown nudIntervalo;
        private System.Windows.Forms.FolderBrowserDialog fbdDiretorioDeLogs;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDiretorioDeLogs;
        private System.Windows.Forms.TextBox txtDiretorioDeLogs;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkGerarLogs;
    }
}

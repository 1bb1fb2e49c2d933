namespace Alledor.Utils.Controles
{
    partial class PalhetaDeCor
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
            this.lblDescricao = new System.Windows.Forms.Label();
            this.pnlCor = new System.Windows.Forms.Panel();
            this.btnEscolherCor = new System.Windows.Forms.Button();
            this.cdlCor = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // lblDescricao
            // 
            this.lblDescricao.Location = new System.Drawing.Point(3, 4);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(180, 13);
            this.lblDescricao.TabIndex = 0;
            this.lblDescricao.Text = "Cor";
            this.lblDescricao.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlCor
            // 
            this.pnlCor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCor.Location = new System.Drawing.Point(189, 1);
            this.pnlCor.Name = "pnlCor";
            this.pnlCor.Size = new System.Drawing.Size(120, 20);
            this.pnlCor.TabIndex = 1;
            // 
            // btnEscolherCor
            // 
            this.btnEscolherCor.Location = new System.Drawing.Point(315, 0);
            this.btnEscolherCor.Name = "btnEscolherCor";
            this.btnEscolherCor.Size = new System.Drawing.Size(45, 22);
            this.btnEscolherCor.TabIndex = 2;
            this.btnEscolherCor.Text = "...";
            this.btnEscolherCor.UseVisualStyleBackColor = true;
            this.btnEscolherCor.Click += new System.EventHandler(this.btnEscolherCor_Click);
            // 
            // cdlCor
            // 
            this.cdlCor.FullOpen = true;
            // 
            // PalhetaDeCor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDescricao);
            this.Controls.Add(this.pnlCor);
            this.Controls.Add(this.btnEscolherCor);
            this.Name = "PalhetaDeCor";
            this.Size = new System.Drawing.Size(364, 22);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.Panel pnlCor;
        private System.Windows.Forms.Button btnEscolherCor;
        private System.Windows.Forms.ColorDialog cdlCor;
    }
}

/*
 * Lays out the theme picker: a combo box of TemaDaPaginaDeLogin items above a picture box that
 * stretches the preview to 225 by 160. Picking an item runs cmbTemas_SelectedIndexChanged, which
 * loads bg_login_content.png from PastaRaizDeTemas joined with the item's Chave.
 */
namespace Alledor.Utils.Controles
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class TemaDeLoginPortal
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
            this.cmbTemas = new ComboBox();
            this.lblDescTema = new Label();
            this.pcbAmostra = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAmostra)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbTemas
            // 
            this.cmbTemas.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTemas.FormattingEnabled = true;
            this.cmbTemas.Location = new System.Drawing.Point(66, 12);
            this.cmbTemas.Name = "cmbTemas";
            this.cmbTemas.Size = new System.Drawing.Size(225, 21);
            this.cmbTemas.TabIndex = 0;
            this.cmbTemas.SelectedIndexChanged += new System.EventHandler(this.cmbTemas_SelectedIndexChanged);
            // 
            // lblDescTema
            // 
            this.lblDescTema.AutoSize = true;
            this.lblDescTema.Location = new System.Drawing.Point(25, 15);
            this.lblDescTema.Name = "lblDescTema";
            this.lblDescTema.Size = new System.Drawing.Size(34, 13);
            this.lblDescTema.TabIndex = 1;
            this.lblDescTema.Text = "Tema";
            // 
            // pcbAmostra
            // 
            this.pcbAmostra.Location = new System.Drawing.Point(66, 39);
            this.pcbAmostra.Name = "pcbAmostra";
            this.pcbAmostra.Size = new System.Drawing.Size(225, 160);
            this.pcbAmostra.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pcbAmostra.TabIndex = 2;
            this.pcbAmostra.TabStop = false;
            // 
            // TemaDeLoginPortal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pcbAmostra);
            this.Controls.Add(this.lblDescTema);
            this.Controls.Add(this.cmbTemas);
            this.Name = "TemaDeLoginPortal";
            this.Size = new System.Drawing.Size(299, 204);
            ((System.ComponentModel.ISupportInitialize)(this.pcbAmostra)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// DropDownList style allows only the items added by InicializarTemas, so SelectedIndex
        /// stays -1 until one is picked.
        /// </summary>
        private ComboBox cmbTemas;
        private Label lblDescTema;
        private PictureBox pcbAmostra;
    }
}

/*
 * Builds the security panel's only control, a check box for HTTPS, and disposes the designer
 * container before the base control. MontaConfiguracaoDeSeguranca sets the box from a Settings,
 * and ConfiguracaoDeSeguranca reads it back as SIM or NÃO.
 */
namespace Alledor.Utils.Controles
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class Seguranca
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
            chkUsarHttps = new CheckBox();
            this.SuspendLayout();
            // 
            // chkUsarHttps
            // 
            chkUsarHttps.AutoSize = true;
            chkUsarHttps.Location = new System.Drawing.Point(9, 8);
            chkUsarHttps.Name = "chkUsarHttps";
            chkUsarHttps.Size = new System.Drawing.Size(173, 17);
            chkUsarHttps.TabIndex = 0;
            chkUsarHttps.Text = "Utilizar protocolo seguro (Https)";
            chkUsarHttps.UseVisualStyleBackColor = true;
            // 
            // Seguranca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(chkUsarHttps);
            this.Name = "Seguranca";
            this.Size = new System.Drawing.Size(187, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Checked maps to RequererHttps.SIM, while any other RequererHttps value loads as
        /// unchecked and is saved back as NÃO.
        /// </summary>
        private CheckBox chkUsarHttps;
    }
}

/*
 * Picks one colour of the portal's colour scheme: a caption, a swatch showing the colour and a
 * button that opens the colour dialog. Cor holds the colour, Descricao the caption, and CorHtml
 * gives the colour as #RRGGBB, which the callers store and read back with ColorTranslator.FromHtml.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alledor.Utils.Aplicacao;

namespace Alledor.Utils.Controles
{
    public partial class PalhetaDeCor : UserControl
    {
        public PalhetaDeCor()
        {
            InitializeComponent();
        }

        private Color cor;

        /// <summary>
        /// Kept apart from the swatch, whose BackColor turns an empty colour into the parent's.
        /// </summary>
        public Color Cor { get { return cor; } set { cor = value; pnlCor.BackColor = value; } }

        public string Descricao { get { return lblDescricao.Text; } set { lblDescricao.Text = value; } }

        /// <summary>
        /// Always six hex digits, never a colour name: Color.Black gives #000000.
        /// </summary>
        public string CorHtml
        {
            get { return string.Format("#{0:X2}{1:X2}{2:X2}", Cor.R, Cor.G, Cor.B); }
        }

        /// <summary>
        /// An empty colour, as ColorTranslator.FromHtml gives for an empty string, is refused with a
        /// warning naming the caption.
        /// </summary>
        public bool CorValida()
        {
            if (Cor.IsEmpty)
            {
                Mensagem.OkEmAviso(string.Format("A {0} deve ser escolhida.", Descricao));
                return false;
            }
            return true;
        }

        private void btnEscolherCor_Click(object sender, EventArgs e)
        {
            cdlCor.Color = Cor;
            if (cdlCor.ShowDialog() == DialogResult.OK)
            {
                Cor = cdlCor.Color;
            }
        }
    }
}

/*
 * Shows modal message boxes that all carry the same title. Each helper picks only the buttons and
 * icon: error, warning and success with a single OK button, and a warning question with Yes and
 * No. Every helper returns the DialogResult so callers can branch on the user's answer.
 */
using System.Windows.Forms;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Controles;

namespace Alledor.Utils.Aplicacao
{
    /// <summary>
    /// Representa uma messagem para o cliente.
    /// </summary>
    public class Mensagem
    {
        #region Property constants

        /// <summary>
        /// Title shared by every box shown here, so all messages from these screens read as coming
        /// from the same system.
        /// </summary>
        private const string caption =
            "Sistema de Recursos Humanos Web.";

        #endregion Property constants

        /// <summary>
        /// Mostra mensagem de erro em um OK.
        /// </summary>
        /// <param name="texto">Texto.</param>
        /// <returns>Resultado.</returns>
        public static DialogResult OkEmFalha(
            string texto)
        {
            return MessageBox.Show(texto, caption, MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Mostra mensagem de aviso em um OK.
        /// </summary>
        /// <param name="texto">Texto.</param>
        /// <returns>Resultado.</returns>
        public static DialogResult OkEmAviso(
            string texto)
        {
            return MessageBox.Show(texto, caption, MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Mostra mensagem de sucesso em um OK.
        /// </summary>
        /// <param name="texto">Texto.</param>
        /// <returns>Resultado.</returns>
        public static DialogResult OkEmSucesso(
            string texto)
        {
            // Asterisk shows the information icon, which here marks a success.
            return MessageBox.Show(texto, caption, MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Mostra pergunta de aviso com Sim e Não.
        /// </summary>
        /// <param name="texto">Texto.</param>
        /// <returns>Resultado.</returns>
        public static DialogResult PerguntaAviso(
            string texto)
        {
            // Returns DialogResult.Yes or DialogResult.No, the only buttons offered.
            return MessageBox.Show(texto, caption, MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation);
        }
    }
}

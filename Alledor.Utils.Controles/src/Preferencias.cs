/*
 * Edits a UserSettings: the environment, the event-check interval in seconds, whether to write
 * logs, and the log folder. MontarPreferencias loads settings into the controls, and
 * ObterUserSettings reads them back into a new object. PreferenciasValidas sits between the two
 * and creates the log folder when it is missing. The environment combo holds pairs whose string
 * keys "1" and "2" stand for IdentificacaoDoAmbiente.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Aplicacao;
using OsInfo.Extensions;


namespace Alledor.Utils.Controles
{
    public partial class Preferencias : UserControl
    {
        /// <summary>
        /// Reads and writes the log-folder text box directly, so the folder dialog and callers
        /// share one value.
        /// </summary>
        public string DiretorioDeLogs { get { return txtDiretorioDeLogs.Text; } set { txtDiretorioDeLogs.Text = value; } }

        #region Construtors

        public Preferencias()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                cmbAmbiente.Items.Clear();

                // Keys "1" and "2" sit at combo indexes 0 and 1, which MontarPreferencias relies
                // on when it subtracts one from IdentificacaoDoAmbiente.
                var dict = new Dictionary<string, string>();
                dict.Add("1", "Produção");
                dict.Add("2", "Produção restrita");
                cmbAmbiente.DataSource = new BindingSource(dict, null);
                cmbAmbiente.ValueMember = "Key";
                cmbAmbiente.DisplayMember = "Value";
                cmbAmbiente.SelectedIndex = -1;
            }

            // On the two Windows versions tested here, the browse button is hidden and the path
            // can only be typed. This runs outside the DesignMode check.
            if (Environment.OSVersion.IsEqualTo(OsInfo.OsVersion.WINDOWS_PROFESSIONAL_SEVEN) || Environment.OSVersion.IsEqualTo(OsInfo.OsVersion.WINDOWS_PROFESSIONAL_TEN))
	        {
                btnDiretorioDeLogs.Visible = false;
	        }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Returns false with a warning if no environment is chosen, or if the log folder neither
        /// exists nor can be created. The folder is checked whether or not logging is on.
        /// </summary>
        public bool PreferenciasValidas()
        {
            try
            {
                if (cmbAmbiente.SelectedItem == null)
                {
                    Mensagem.OkEmAviso("O Ambiente deve ser identificado.");
                    return false;
                }

                if (!System.IO.Directory.Exists(txtDiretorioDeLogs.Text))
                {
                    bool pastaCriada;
                    // Any failure to create the folder becomes the warning below instead of an
                    // exception. For example, an empty path fails Directory.Exists and then makes
                    // CreateDirectory throw.
                    try
                    {
                        System.IO.Directory.CreateDirectory(txtDiretorioDeLogs.Text);
                        pastaCriada = true;
                    }
                    catch
                    {
                        pastaCriada = false;
                    }

                    if (!pastaCriada)
                    {
                        Mensagem.OkEmAviso("O diretório de logs não existe.");
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                throw new Exception("Ocorreu um erro ao validar as preferências de usuário.", e);
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Opens the dialog at the current path and replaces the path only when the user confirms
        /// with OK.
        /// </summary>
        private void btnDiretorioDeLogs_Click(object sender, EventArgs e)
        {
            fbdDiretorioDeLogs.SelectedPath = DiretorioDeLogs;
            if (fbdDiretorioDeLogs.ShowDialog() == DialogResult.OK)
            {
                DiretorioDeLogs = fbdDiretorioDeLogs.SelectedPath;
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Subtracts one to get the combo index, so 1 selects Produção at index 0 and 2 selects
        /// Produção restrita at index 1. The interval must lie within the box's range of 5 to 3600,
        /// or setting Value throws.
        /// </summary>
        public void MontarPreferencias(UserSettings UserSettings, bool AlteraAmbiente)
        {
            cmbAmbiente.SelectedIndex = UserSettings.IdentificacaoDoAmbiente - 1;
            cmbAmbiente.Enabled = AlteraAmbiente;
            chkGerarLogs.Checked = UserSettings.GerarLogs;
            nudIntervalo.Value = UserSettings.IntervaloDeMonitoracaoDeEventosEmSegundos;
            txtDiretorioDeLogs.Text = UserSettings.DiretorioDeLogs;
        }

        /// <summary>
        /// Parses the selected key back to an int, so "2" gives IdentificacaoDoAmbiente 2. A
        /// selection is required, which PreferenciasValidas checks.
        /// </summary>
        public UserSettings ObterUserSettings()
        {
            return new UserSettings()
            {
                GerarLogs = chkGerarLogs.Checked,
                DiretorioDeLogs = txtDiretorioDeLogs.Text,
                IdentificacaoDoAmbiente = int.Parse(cmbAmbiente.SelectedValue.ToString()),
                IntervaloDeMonitoracaoDeEventosEmSegundos = (int)nudIntervalo.Value
            };
        }

        #endregion

        /// <summary>
        /// Enables the folder text box and browse button only while logging is on.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            txtDiretorioDeLogs.Enabled = chkGerarLogs.Checked;
            btnDiretorioDeLogs.Enabled = chkGerarLogs.Checked;
        }
    }
}

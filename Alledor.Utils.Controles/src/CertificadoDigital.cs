/*
 * Lists installed certificates in a drop-down keyed by thumbprint, shows the chosen one's details
 * in a two-column list, and enables the PIN box only for type A3 certificates. The constructor
 * loads the certificates once into _certificados, sorted by subject. The selection handler,
 * ObterCertificadoSelecionado and MontarCertificadoDigital all find entries there by thumbprint.
 * ObterCertificadoSelecionado casts the selected item without a null check, so it needs a
 * selection, which CertificadoValido verifies.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Gerenciador.Servicos;
using Alledor.Utils.Aplicacao;

namespace Alledor.Utils.Controles
{
    public partial class CertificadoDigital : UserControl
    {
        #region Propriedades

        /// <summary>
        /// Certificates read at construction. The combo holds only thumbprint/subject pairs, so
        /// full details are looked up here by ImpressaoDigital.
        /// </summary>
        List<ConfiguracaoDoCertificadoDigital> _certificados { get; set; }

        #endregion

        #region Construtores

        public CertificadoDigital()
        {
            InitializeComponent();

            lstCertificado.Items.Clear();
            cmbCertificados.Items.Clear();

            if (!DesignMode)
            {
                // Sorted by EmitidoPara before the drop-down pairs are built from it.
                _certificados = ConfiguracaoDoCertificadoDigital.ObterCertificados(true, true, true, true, true, true).OrderBy(x => x.EmitidoPara).ToList();
                if (_certificados.Count > 0)
                {
                    // Key is the thumbprint and Value the subject, so the combo shows subjects
                    // while each item carries the thumbprint used for every later lookup.
                    var dict = new Dictionary<string, string>();
                    foreach (var c in _certificados)
                    {
                        dict.Add(c.ImpressaoDigital, c.EmitidoPara);
                    }
                    // Binding through a BindingSource makes each combo item a KeyValuePair<string,
                    // string>, which is why the handlers cast SelectedItem to that type.
                    cmbCertificados.DataSource = new BindingSource(dict, null);
                    cmbCertificados.ValueMember = "Key";
                    cmbCertificados.DisplayMember = "Value";
                    // Starts with nothing chosen, so CertificadoValido rejects the control until
                    // the user picks a certificate.
                    cmbCertificados.SelectedIndex = -1;
                    lstCertificado.Items.Clear();
                }
            }
        }

        #endregion

        #region Eventos

        private void cmbCertificados_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the index goes back to -1, as it does in the constructor,
            // and the details list is then left as it is.
            if (cmbCertificados.SelectedItem != null)
            {
                string impressaoDigital = ((KeyValuePair<string, string>)cmbCertificados.SelectedItem).Key;
                var c = _certificados.FirstOrDefault(x => x.ImpressaoDigital == impressaoDigital);
                // Only A3 certificates take a PIN. For any other type, both the PIN box and the
                // show-password box are disabled.
                txtSenhaPIN.Enabled = c.TipoDoCertificado == "A3";
                chkMostrarSenha.Enabled = c.TipoDoCertificado == "A3";
                if (c != null)
                {
                    // Cleared and rebuilt with nine label/value rows each time the selection
                    // changes.
                    lstCertificado.Items.Clear();
                    lstCertificado.Items.Add(new ListViewItem(new string[] { "Tipo de Certificado", c.TipoDoCertificado }));
                    lstCertificado.Items.Add(new ListViewItem(new string[] { "Algoritmo de Assinatura", c.AlgoritmoDeAssinatura }));
                    lstCertificado.Items.Add(new ListViewItem(new string[] { "Função Criptográfica Assimétrica", c.FuncaoCriptograficaAssimetrica }));
                    lstCertificado.Items.Add(new ListViewItem(new string[] { "Versão", c.Versao }));
                    lstCertificado.Items.Add(new ListViewItem(new string[] { "Tamanho da Chave Criptográfica", c.TamanhoDaChaveCriptografica }));
                    lstCertificado.Items.Add(new ListViewItem(new string[] { "Data de Emissão", c.DataDeEmissaoTexto }));
                    lstCertificado.Items.Add(new ListViewItem(new string[] { "Data de Expiração", c.DataDeExpiracaoTexto }));
                    lstCertificado.Items.Add(new ListViewItem(new string[] { "Localização", c.Localizacao }));
                    lstCertificado.Items.Add(new ListViewItem(new string[] { "Emissor", c.Emissor }));
                }
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Returns false after warning the user when no certificate is selected. Any exception is
        /// rethrown wrapped with a fixed message.
        /// </summary>
        public bool CertificadoValido()
        {
            try
            {
                if (cmbCertificados.SelectedItem == null)
                {
                    Mensagem.OkEmAviso("Um Certificado Digital deve ser selecionado.");
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                throw new Exception("Ocorreu um erro ao selecionar um Certificado Digital.", e);
            }
        }

        /// <summary>
        /// Copies the cached entry for the selected thumbprint into a new CertificadoDigitalInfo.
        /// SenhaPIN carries the typed PIN only for A3 and is an empty string otherwise.
        /// </summary>
        public CertificadoDigitalInfo ObterCertificadoSelecionado()
        {
            string impressaoDigital = ((KeyValuePair<string, string>)cmbCertificados.SelectedItem).Key;
            var c = _certificados.FirstOrDefault(x => x.ImpressaoDigital == impressaoDigital);
            return new CertificadoDigitalInfo()
            {
                AlgoritmoDeAssinatura = c.AlgoritmoDeAssinatura,
                DataDeEmissao = c.DataDeEmissao,
                DataDeExpiracao = c.DataDeExpiracao,
                Emissor = c.Emissor,
                FuncaoCriptograficaAssimetrica = c.FuncaoCriptograficaAssimetrica,
                ImpressaoDigital = c.ImpressaoDigital,
                Localizacao = c.Localizacao,
                TamanhoDaChaveCriptografica = c.TamanhoDaChaveCriptografica,
                EmitidoPara = c.EmitidoPara,
                TipoDoCertificado = c.TipoDoCertificado,
                Versao = c.Versao,
                SenhaPIN = (c.TipoDoCertificado == "A3") ? txtSenhaPIN.Text : string.Empty
            };
        }

        /// <summary>
        /// Selects the combo item whose key equals Certificado.ImpressaoDigital, which raises the
        /// selection handler and so sets the PIN box's enabled state before the PIN text is filled.
        /// </summary>
        public void MontarCertificadoDigital(CertificadoDigitalInfo Certificado)
        {
            cmbCertificados.SelectedItem = cmbCertificados.Items.OfType<KeyValuePair<string, string>>().ToList().Where(x => x.Key == Certificado.ImpressaoDigital).FirstOrDefault();
            txtSenhaPIN.Text = Certificado.SenhaPIN;
        }

        #endregion

        /// <summary>
        /// Unchecking the box masks the PIN again, and checking it shows the PIN as plain text.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            txtSenhaPIN.UseSystemPasswordChar = !chkMostrarSenha.Checked;
        }
    }
}

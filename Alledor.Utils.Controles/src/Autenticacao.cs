/*
 * Lets the user pick a sign-in mode from a drop-down whose choices depend on the application type,
 * and enter a directory domain and server when LDAP is chosen. Setting TipoAplicacao fills the
 * list, and ModoDeAutenticacaoSelecionado turns the chosen label back into a ModoDeAutenticacao.
 * ConfigugaracaoDeAutenticacao packs that mode with the two text fields, while
 * MontarConfiguracaoDeAutenticaao loads saved values the other way. The label constants are the
 * shared key for filling the list, reading it and selecting in it.
 */
using System;
using System.Windows.Forms;
using Alledor.Utils.Aplicacao;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Base.Entidades.Enumeradores;

namespace Alledor.Utils.Controles
{
    public partial class Autenticacao : UserControl
    {

        /// <summary>
        /// Nomes para Solicitações
        /// </summary>
        private const string Aplicacao = "Aplicação";
        private const string Ldap = "LDAP";
        private const string Windows = "Windows";
        private const string Solicitacoes = "Solicitações";

        private AppsSrhWeb tipoAplicacao;
        public AppsSrhWeb TipoAplicacao
        {
            get { return tipoAplicacao; }
            set 
            {
                // Items.Clear drops any current selection, so a mode chosen before the type
                // changes is lost and must be selected again.
                tipoAplicacao = value;
                cmbTipoAutenticacao.Items.Clear(); 

                // SrhWeb offers all three modes and AdmSrhWebWTS omits Windows. SolWeb offers only
                // Solicitações and hides the LDAP panel. Any other value leaves the list empty and
                // the panel as it was.
                switch (TipoAplicacao)
                {
                    case AppsSrhWeb.SrhWeb:
                        {
                            cmbTipoAutenticacao.Items.Add(Aplicacao);
                            cmbTipoAutenticacao.Items.Add(Ldap);
                            cmbTipoAutenticacao.Items.Add(Windows);
                            pnlValoresLdap.Visible = true;
                            break;
                        }
                    case AppsSrhWeb.SolWeb:
                        {
                            cmbTipoAutenticacao.Items.Add(Solicitacoes);
                            pnlValoresLdap.Visible = false;
                            break;
                        }
                    case AppsSrhWeb.AdmSrhWebWTS:
                        {
                            cmbTipoAutenticacao.Items.Add(Aplicacao);
                            cmbTipoAutenticacao.Items.Add(Ldap);
                            pnlValoresLdap.Visible = true;
                            break;
                        }
                }

                this.Refresh();
            }
        }


        #region Constructors

        public Autenticacao()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Reads the mode and both LDAP fields straight from the screen without checking them, so
        /// call AutenticacaoValida first when the values must be complete.
        /// </summary>
        public ConfiguracaoDeAutenticacao ConfigugaracaoDeAutenticacao()
        {
            ConfiguracaoDeAutenticacao conf = new ConfiguracaoDeAutenticacao();
            conf.Modo = ModoDeAutenticacaoSelecionado();
            conf.Endereco = txtServidorLdap.Text;
            conf.Dominio = txtDominioLdap.Text;
            return conf;
        }

        public void MontarConfiguracaoDeAutenticaao(ConfiguracaoDeAutenticacao cfg)
        {
            // The mode is selected first because changing the selection clears both text boxes;
            // filling them before would lose the values just set.
            SelecionarModoDeAutenticacao(cfg.Modo); 
            txtServidorLdap.Text = cfg.Endereco;
            txtDominioLdap.Text = cfg.Dominio;
        }

        #endregion Public methods

        /// <summary>
        /// Maps by label text rather than position, so the same constant must be used to add an
        /// item and to recognise it. For example, with TipoAplicacao SolWeb the only item is
        /// Solicitações and the result is ModoDeAutenticacao.Solicitacoes. No selection, or an
        /// unknown label, gives Nulo.
        /// </summary>
        public ModoDeAutenticacao ModoDeAutenticacaoSelecionado()
        {
            if (this.cmbTipoAutenticacao.SelectedIndex < 0)
                return ModoDeAutenticacao.Nulo;
            else
                switch (this.cmbTipoAutenticacao.SelectedItem.ToString())
                {
                    case Ldap:
                        {
                            return ModoDeAutenticacao.LDAP;
                        }
                    case Windows:
                        {
                            return ModoDeAutenticacao.Windows;
                        }
                    case Aplicacao:
                        {
                            return ModoDeAutenticacao.Aplicacao;
                        }
                    case Solicitacoes:
                        {
                            return ModoDeAutenticacao.Solicitacoes;
                        }
                    default:
                        {
                            return ModoDeAutenticacao.Nulo;
                        }
                }
        }


        /// <summary>
        /// Works only after TipoAplicacao has filled the list: a mode whose label is absent for
        /// that type cannot be shown, and Nulo picks the first item, which throws when the list is
        /// empty.
        /// </summary>
        private void SelecionarModoDeAutenticacao(ModoDeAutenticacao modo)
        {
            switch (modo)
            {
                case ModoDeAutenticacao.Solicitacoes:
                    {
                        this.cmbTipoAutenticacao.SelectedItem = Solicitacoes;
                        break;
                    }
                case ModoDeAutenticacao.Windows:
                    {
                        this.cmbTipoAutenticacao.SelectedItem = Windows;
                        break;
                    }
                case ModoDeAutenticacao.LDAP:
                    {
                        this.cmbTipoAutenticacao.SelectedItem = Ldap;
                        break;
                    }
                case ModoDeAutenticacao.Aplicacao:
                    {
                        this.cmbTipoAutenticacao.SelectedItem = Aplicacao;
                        break;
                    }
                case ModoDeAutenticacao.Nulo:
                    {
                        this.cmbTipoAutenticacao.SelectedIndex = 0;
                        break;
                    }
            }
        }

        /// <summary>
        /// Verifica se os campos da autenicação estão preenchidos corretamente.
        /// </summary>
        /// <returns>Se os que campos estão preenchidos.</returns>
        public bool AutenticacaoValida()
        {
            // Checks stop at the first problem, showing one warning and, for a text field, moving
            // focus to it so the user can correct it.
            if (ModoDeAutenticacaoSelecionado() == ModoDeAutenticacao.Nulo)
            {
                Mensagem.OkEmAviso("Modo de autenticação deve ser escolhido.");
                return false;
            }

            // Only LDAP needs the domain and server, and IsNullOrEmpty accepts a value made only
            // of spaces.
            if (ModoDeAutenticacaoSelecionado() == ModoDeAutenticacao.LDAP)
            {
                if (string.IsNullOrEmpty(this.txtDominioLdap.Text))
                {
                    Mensagem.OkEmAviso("O domínio deve ser preenchido.");
                    this.txtDominioLdap.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(this.txtServidorLdap.Text))
                {
                    Mensagem.OkEmAviso("O servidor deve ser preenchido.");
                    this.txtServidorLdap.Focus();
                    return false;
                }
            }

            return true;
        }

        private void cmbTipoAutenticacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no item chosen, the enabled state of the boxes is left as it is.
            if (this.cmbTipoAutenticacao.SelectedIndex >= 0)
            {
                // The domain and server boxes can be edited only while LDAP is the selected mode.
                this.txtDominioLdap.Enabled = this.cmbTipoAutenticacao.SelectedItem.ToString() == Ldap;
                this.txtServidorLdap.Enabled = this.cmbTipoAutenticacao.SelectedItem.ToString() == Ldap;

                if (this.cmbTipoAutenticacao.SelectedItem.ToString() != Ldap)
                {
                    this.txtDominioLdap.Clear();
                    this.txtServidorLdap.Clear();
                }
            }

            this.txtDominioLdap.Clear();
            this.txtServidorLdap.Clear();
        }
    }
}

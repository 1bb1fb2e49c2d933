/*
 * Collects the database type, server, database name, user and password, checks that the needed
 * ones are filled and can try a real connection. The type drop-down is read and set by position,
 * so its order in the designer, Oracle then SQL Server, ties each index to a TipoDoBancoDeDados.
 * ConexaoDoBanco and MontarConexaoDoBanco copy the fields to and from a ConexaoDeBancoDeDados. The
 * Conectar button runs validation, then a test open and close, then a success message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Alledor.Utils.Aplicacao;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Base.Entidades.Enumeradores;
using Alledor.Utils.Base;

namespace Alledor.Utils.Controles
{
    public partial class Conexao : UserControl
    {
        public Conexao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Warns about and focuses the first missing field in screen order. The database name is
        /// required only for SQL Server, so for Oracle it may be left empty.
        /// </summary>
        public bool ConexaoValida()
        {
            try
            {
                if (TipoDoBancoDeDadosSeleiconado() == TipoDoBancoDeDados.Nulo)
                {
                    Mensagem.OkEmAviso("Tipo do banco de dados deve ser escolhido.");
                    return false;
                }

                if (string.IsNullOrEmpty(txtConexaoServidor.Text))
                {
                    Mensagem.OkEmAviso("Servidor deve ser preenchido.");
                    txtConexaoServidor.Focus();
                    return false;
                }

                if (TipoDoBancoDeDadosSeleiconado() == TipoDoBancoDeDados.SqlServer
                    && string.IsNullOrEmpty(txtConexaoBanco.Text))
                {
                    Mensagem.OkEmAviso("Nome da base de dados deve ser preenchido.");
                    txtConexaoBanco.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(txtConexaoUsuario.Text))
                {
                    Mensagem.OkEmAviso("Usuário deve ser preenchido.");
                    txtConexaoUsuario.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(txtConexaoSenha.Text))
                {
                    Mensagem.OkEmAviso("Senha deve ser preenchido.");
                    txtConexaoSenha.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Any unexpected error during the checks is rethrown wrapped with a message,
                // keeping the original as the inner exception.
                throw new Exception("Ocorreu um erro ao tentar validar a string de conexão.", e);
            }
        }

        public TipoDoBancoDeDados TipoDoBancoDeDadosSeleiconado()
        {
            // Example: index 1 gives SqlServer, while no selection (-1) or an index beyond 1 gives
            // Nulo.
            if (this.cmbConexaoTipoBanco.SelectedIndex >= 0)
                if (this.cmbConexaoTipoBanco.SelectedIndex == 0)
                    return TipoDoBancoDeDados.Oracle;
                else if (this.cmbConexaoTipoBanco.SelectedIndex == 1)
                    return TipoDoBancoDeDados.SqlServer;
            return TipoDoBancoDeDados.Nulo;
        }

        private void SelecionarTipoDeBancoDeDados(TipoDoBancoDeDados tipo)
        {
            // Nulo leaves whatever is selected unchanged rather than clearing the selection.
            if (tipo != TipoDoBancoDeDados.Nulo)
            {
                switch (tipo)
                {
                    case TipoDoBancoDeDados.Oracle:
                        {
                            this.cmbConexaoTipoBanco.SelectedIndex = 0;
                            break;
                        }
                    case TipoDoBancoDeDados.SqlServer:
                        {
                            this.cmbConexaoTipoBanco.SelectedIndex = 1;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Copies the fields exactly as typed without checking them, so call ConexaoValida first
        /// when they must be complete.
        /// </summary>
        public ConexaoDeBancoDeDados ConexaoDoBanco()
        {
            ConexaoDeBancoDeDados cone = new ConexaoDeBancoDeDados();
            cone.TipoBanco = TipoDoBancoDeDadosSeleiconado();
            cone.Servidor = this.txtConexaoServidor.Text;
            cone.Banco = this.txtConexaoBanco.Text;
            cone.Usuario = this.txtConexaoUsuario.Text;
            cone.Senha = this.txtConexaoSenha.Text;
            return cone;
        }

        public void MontarConexaoDoBanco(ConexaoDeBancoDeDados cone)
        {
            // A Nulo type leaves the drop-down as it was, so a previous choice can remain while
            // the text fields are replaced.
            SelecionarTipoDeBancoDeDados(cone.TipoBanco);
            this.txtConexaoServidor.Text = cone.Servidor;
            this.txtConexaoBanco.Text = cone.Banco;
            this.txtConexaoUsuario.Text = cone.Usuario;
            this.txtConexaoSenha.Text = cone.Senha;
        }

        /// <summary>
        /// Conecta com o banco de dados.
        /// </summary>
        /// <returns>Se a conexão foi efetuada com sucesso.</returns>
        private bool TentaConectar()
        {
            // Nothing is opened unless validation passes. Its warning has already told the user
            // what is missing, so false is returned with no further message.
            if (ConexaoValida())
            {
                Cursor.Current = Cursors.WaitCursor;
                BancoDeDados banco = new BancoDeDados();
                System.Data.Common.DbConnection conBanco =
                    banco.CriarConexao(ConexaoDoBanco());
                try
                {
                    // Opening is the whole test: a failure shows the exception's message and
                    // returns false.
                    conBanco.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
                finally
                {
                    // Runs on success and failure alike, closing any connection left open and
                    // restoring the cursor, so the test leaves no open connection behind.
                    if (conBanco.State != ConnectionState.Closed)
                        conBanco.Close();

                    Cursor.Current = Cursors.Default;
                }
                return true;
            }
            return false;
        }

        private void btnConectar_Click(object sender, EventArgs e)
        {
            // A failed attempt has already shown its own message, so only success is reported
            // here.
            if (TentaConectar())
            {
                Mensagem.OkEmSucesso("Conectado com Sucesso.");
            }
        }

        private void Conexao_Load(object sender, EventArgs e)
        {

        }
    }
}

/*
 * Fills the user controls of the two wizards through their Montar methods and reads them back with
 * their getter methods. Combo contents are inspected by control name. Each control is disposed at
 * the end of its test, and the class fixture Tela is shared by all tests in the class.
 */
using System.Linq;
using System.Windows.Forms;
using Alledor.Utils.Base.Entidades;
using Alledor.Utils.Base.Entidades.Enumeradores;
using Alledor.Utils.Controles;
using Xunit;

namespace Testes.Ferramentas
{
    // The user controls of the two wizards, filled and read back as the forms do (needs a display).
    public class ControlesTestes : IClassFixture<Tela>
    {
        /// <summary>
        /// Finds the combo by name anywhere in the nested control tree. Single() throws if the name
        /// matches no control or more than one. Each item is returned as its ToString() text in
        /// display order.
        /// </summary>
        private static string[] Itens(Control controle, string combo)
        {
            return ((ComboBox)controle.Controls.Find(combo, true).Single()).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        [Fact]
        public void AutenticacaoOfereceOsModosDaAplicacaoEDevolveOQueFoiMontado()
        {
            using (var quiosque = new Autenticacao { TipoAplicacao = AppsSrhWeb.Quiosque })
            using (var solicitacoes = new Autenticacao { TipoAplicacao = AppsSrhWeb.Solicitacoes })
            {
                // The offered modes depend on TipoAplicacao, which is set in the initializer
                // before the items are read. Quiosque offers two modes, while Solicitacoes offers
                // one.
                Assert.Equal(new[] { "Aplicação", "LDAP" }, Itens(quiosque, "cmbTipoAutenticacao"));
                Assert.Equal(new[] { "Solicitações" }, Itens(solicitacoes, "cmbTipoAutenticacao"));

                quiosque.MontarConfiguracaoDeAutenticaao(new ConfiguracaoDeAutenticacao { Modo = ModoDeAutenticacao.Ldap, Dominio = "EMPRESA", Endereco = "ldap://dc01" });
                solicitacoes.MontarConfiguracaoDeAutenticaao(new ConfiguracaoDeAutenticacao { Modo = ModoDeAutenticacao.Anonimo });

                var ldap = quiosque.ConfigugaracaoDeAutenticacao();
                Assert.Equal(new object[] { ModoDeAutenticacao.LDAP, "EMPRESA", "ldap://dc01" }, new object[] { ldap.Modo, ldap.Dominio, ldap.Endereco });
                Assert.Equal(ModoDeAutenticacao.Solicitacoes, solicitacoes.ModoDeAutenticacaoSelecionado());
            }
        }

        [Fact]
        public void PreferenciasEConexaoDevolvemOQueFoiMontado()
        {
            using (var preferencias = new Preferencias())
            using (var conexao = new Conexao())
            {
                preferencias.MontarPreferencias(new UserSettings { IdentificacaoDoAmbiente = 2, IntervaloDeMonitoracaoDeEventosEmSegundos = 300, GerarLogs = true, DiretorioDeLogs = "/var/log/esocial" }, false);
                // Oracle with no database set, matching how the configuration tests save Oracle
                // connections.
                conexao.MontarConexaoDoBanco(new ConexaoDeBancoDeDados { TipoBanco = TipoDoBancoDeDados.Oracle, Servidor = "ora01/RH", Usuario = "rh", Senha = "s3nha" });

                var lidas = preferencias.ObterUserSettings();
                Assert.Equal(new object[] { 2, 300, true, "/var/log/esocial" }, new object[] { lidas.IdentificacaoDoAmbiente, lidas.IntervaloDeMonitoracaoDeEventosEmSegundos, lidas.GerarLogs, lidas.DiretorioDeLogs });
                Assert.False(preferencias.cmbAmbiente.Enabled);
                var banco = conexao.ConexaoDoBanco();
                Assert.Equal(new object[] { TipoDoBancoDeDados.Oracle, "ora01/RH", "rh", "s3nha" }, new object[] { banco.TipoBanco, banco.Servidor, banco.Usuario, banco.Senha });
            }
        }
    }
}

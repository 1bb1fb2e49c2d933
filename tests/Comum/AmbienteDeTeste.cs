/*
 * Test environment of the eSocial service, shared by the test projects.
 * Link it into a test project that references Dados/Dados.csproj with
 *   <Compile Include="../Comum/*.cs" />
 *   <None Include="../../Dados/sql/esquema.sql" Link="esquema.sql" CopyToOutputDirectory="PreserveNewest" />
 *
 * Entry point: AmbienteDeTeste.Preparar(tamanhoDoPacoteDeEventos, versaoDoServico), called before
 * anything reads the configuration (e.g. in the test class constructor). It does its work once per
 * test assembly (later calls only return):
 *  1. Creates a fresh UTF8 Firebird database, /tmp/esocial-<assembly>-<pid>.fdb, from
 *     Dados/sql/esquema.sql (copied next to the tests) with isql-fb. The server is Firebird 3 on
 *     127.0.0.1:3050, started by scripts/firebird.sh; the SYSDBA password is read from
 *     /etc/firebird/3.0/SYSDBA.password.
 *     The database is dropped when the test assembly ends.
 *  2. Seeds the rows the service cannot start without: RHVERSAOSISTEMASCOMPL 'ServicoDoeSocial'
 *     (versaoDoServico: the layout version Configuracao.Configure wires) and RHVERSAOSISTEMA.
 *  3. Adds the connection string "Alledor" (providerName FirebirdSql.Data.FirebirdClient) to
 *     ConfigurationManager.ConnectionStrings. Under dotnet test on Mono the AppDomain's configuration
 *     is testhost.net48.exe.config, read before any test runs, and RefreshSection does not read it
 *     again; so the loaded collection is made writable (its private read-only flag: "readOnly" on
 *     Mono, "bReadOnly" on .NET Framework) and the entry is added to it in memory.
 *  4. Writes userSettings.config and appSettings.config into AppDomain.CurrentDomain.BaseDirectory,
 *     with the HTML logs going to <base directory>/logs.
 * Executar and Consultar reach the database directly; their values are the parameters @p0, @p1, ...
 * A host started in another process (mono-service, xsp4, Testes.exe) needs StringDeConexao written
 * into its own .config, and the two settings files in its own base directory.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;

namespace Testes.Comum
{
    public static class AmbienteDeTeste
    {
        private static readonly object Trava = new object();

        public static string StringDeConexao { get; private set; }

        public static string DiretorioDeLogs { get; private set; }

        public static void Preparar(int tamanhoDoPacoteDeEventos = 50, string versaoDoServico = "1.2.1")
        {
            lock (Trava)
            {
                if (StringDeConexao != null)
                    return;

                string senha = null;
                foreach (var linha in File.ReadAllLines("/etc/firebird/3.0/SYSDBA.password"))
                    if (linha.StartsWith("ISC_PASSWORD="))
                        senha = linha.Substring("ISC_PASSWORD=".Length).Trim('"', '\'');

                string nome = typeof(AmbienteDeTeste).Assembly.GetName().Name;
                string banco = string.Format("/tmp/esocial-{0}-{1}.fdb", nome, Process.GetCurrentProcess().Id);
                CriarBanco(banco, senha);

                string conexao = string.Format(
                    "DataSource=127.0.0.1;Port=3050;Database={0};User=SYSDBA;Password={1};Charset=UTF8;Dialect=3", banco, senha);
                StringDeConexao = conexao;
                EventHandler apagar = (o, e) =>
                {
                    try
                    {
                        FbConnection.ClearAllPools();
                        FbConnection.DropDatabase(conexao);
                    }
                    catch
                    {
                    }
                };
                AppDomain.CurrentDomain.DomainUnload += apagar;
                AppDomain.CurrentDomain.ProcessExit += apagar;

                Executar("INSERT INTO RHVERSAOSISTEMASCOMPL (NOMESISTEMA, VERSAOSISTEMA) VALUES ('ServicoDoeSocial', @p0)", versaoDoServico);
                Executar("INSERT INTO RHVERSAOSISTEMA (VERSAOSISTEMA) VALUES ('1.0')");

                var conexoes = ConfigurationManager.ConnectionStrings;
                (typeof(ConfigurationElement).GetField("readOnly", BindingFlags.NonPublic | BindingFlags.Instance)
                    ?? typeof(ConfigurationElementCollection).GetField("bReadOnly", BindingFlags.NonPublic | BindingFlags.Instance))
                    .SetValue(conexoes, false);
                conexoes.Remove("Alledor");
                conexoes.Add(new ConnectionStringSettings("Alledor", conexao, "FirebirdSql.Data.FirebirdClient"));

                string baseDir = AppDomain.CurrentDomain.BaseDirectory;
                DiretorioDeLogs = Path.Combine(baseDir, "logs");
                Directory.CreateDirectory(DiretorioDeLogs);
                File.WriteAllText(Path.Combine(baseDir, "userSettings.config"),
                    "<UserSettings>\n" +
                    "  <IdentificacaoDoAmbiente>2</IdentificacaoDoAmbiente>\n" +
                    "  <IntervaloDeMonitoracaoDeEventosEmSegundos>30</IntervaloDeMonitoracaoDeEventosEmSegundos>\n" +
                    "  <GerarLogs>true</GerarLogs>\n" +
                    "  <DiretorioDeLogs>" + DiretorioDeLogs + "</DiretorioDeLogs>\n" +
                    "</UserSettings>\n");
                File.WriteAllText(Path.Combine(baseDir, "appSettings.config"),
                    "<AppSettings>\n" +
                    "  <ProcessoDeEmissaoDoEvento>1</ProcessoDeEmissaoDoEvento>\n" +
                    "  <MinutosParaTimeOutDoServico>1</MinutosParaTimeOutDoServico>\n" +
                    "  <TamanhoDoPacoteDeEventos>" + tamanhoDoPacoteDeEventos + "</TamanhoDoPacoteDeEventos>\n" +
                    "  <LogarXml>false</LogarXml>\n" +
                    "  <ComprimirLogsAntigos>false</ComprimirLogsAntigos>\n" +
                    "</AppSettings>\n");
            }
        }

        private static void CriarBanco(string banco, string senha)
        {
            var isql = new ProcessStartInfo("isql-fb", "-q -b")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var processo = Process.Start(isql))
            {
                processo.StandardInput.WriteLine(string.Format(
                    "CREATE DATABASE '127.0.0.1/3050:{0}' USER 'SYSDBA' PASSWORD '{1}' DEFAULT CHARACTER SET UTF8;", banco, senha));
                processo.StandardInput.Write(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "esquema.sql")));
                processo.StandardInput.Close();
                string saida = processo.StandardOutput.ReadToEnd() + processo.StandardError.ReadToEnd();
                processo.WaitForExit();
                if (processo.ExitCode != 0)
                    throw new Exception("isql-fb falhou ao criar " + banco + " (o Firebird está no ar? scripts/firebird.sh):\n" + saida);
            }
        }

        public static int Executar(string sql, params object[] valores)
        {
            using (var conexao = new FbConnection(StringDeConexao))
            using (var comando = new FbCommand(sql, conexao))
            {
                conexao.Open();
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
                return comando.ExecuteNonQuery();
            }
        }

        public static DataTable Consultar(string sql, params object[] valores)
        {
            using (var conexao = new FbConnection(StringDeConexao))
            using (var comando = new FbCommand(sql, conexao))
            using (var adaptador = new FbDataAdapter(comando))
            {
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
                var tabela = new DataTable();
                adaptador.Fill(tabela);
                return tabela;
            }
        }
    }
}

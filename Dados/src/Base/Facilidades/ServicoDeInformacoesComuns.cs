/*
 * Gathers shared data for event mapping and service monitoring: the employer inscription to
 * report, the issuing-application label, the transmitter, and a status row in
 * RHINFOSERVICOESOCIAL. The constructor takes IServicoDeDados from the StructureMap container and
 * at once reads the complementary system version, which the status row later stores. All methods
 * share that one data service. Parameters are therefore added right before each query or command,
 * which clears them when it ends.
 */
using Dados.Base.Extensoes;
using Dominio.Base.Dados;
using Dominio.Base.Facilidades;
using System;
using System.Data;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Dados.Base.Facilidades
{
    public class ServicoDeInformacoesComuns : IServicoDeInformacoesComuns
    {
        public IServicoDeDados ServicoDeDados { get; set; }
        public string VersaoDoSistemaComplementar { get; private set; }

        public ServicoDeInformacoesComuns()
        {
            ServicoDeDados = StructureMap.ObjectFactory.GetInstance<IServicoDeDados>();
            // Runs a query during construction: the row for 'ServicoDoeSocial' must exist, since
            // Rows[0] is read without checking.
            VersaoDoSistemaComplementar = ObterVersaoDoSistemaComplementar();
        }

        /// <summary>
        /// Returns an IPv4 address of the up interfaces of the given type. When several match, the
        /// last one enumerated wins; when none match, the result is an empty string.
        /// </summary>
        private string GetLocalIPv4(NetworkInterfaceType _type)
        {
            string output = "";
            foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (item.NetworkInterfaceType == _type && item.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            output = ip.Address.ToString();
                        }
                    }
                }
            }
            return output;
        }

        private string ObterVersaoDoSistemaComplementar()
        {
            DataTable dt = ServicoDeDados.ExecutarConsulta("Select VERSAOSISTEMA From RHVERSAOSISTEMASCOMPL Where NOMESISTEMA = 'ServicoDoeSocial'");
            // The name 'VersaoSistema' finds the VERSAOSISTEMA column because DataTable column
            // lookup falls back to ignoring case.
            return dt.Rows[0].Campo<string>("VersaoSistema");
        }

        /// <summary>
        /// Type 1 reads the company's legal nature and returns either the whole trimmed inscription
        /// or its first 8 characters. Type 2 returns the whole trimmed inscription. Any other type,
        /// or type 1 with no legal nature found, returns an empty string.
        /// </summary>
        public string ObterInscricaoEmpregador(string Empresa, int TipoDeInscricao, string Inscricao)
        {
            string cNPJBase = string.Empty;

            if (TipoDeInscricao.Equals(1))
            {
                ServicoDeDados.AdicionarParametro("Empresa", Empresa);

                // Rows[0] requires the company to exist in RHEMPRESAS.
                DataRow dr = ServicoDeDados.ExecutarConsulta(@"
            Select 
              A.EMPRESA, 
              ( 
                Select 
                  B.NATUREZAJURIDICAESOCIAL 
                From 
                  RHESOCIALINFEMPREGADOR B 
                Where 
                  B.EMPRESA = A.EMPRESA And 
                  B.INICIOVALIDADE = A.DATAINICIOESOCIAL 
              ) As NATUREZAJURIDICAINICIO, 
              ( 
                Select 
                  C.NATUREZAJURIDICAESOCIAL 
                From 
                  RHESOCIALINFEMPREGADOR C 
                Where 
                  C.EMPRESA = A.EMPRESA And 
                  C.INICIOVALIDADE = ( 
                    Select 
                      Max ( D.INICIOVALIDADE ) 
                    From 
                      RHESOCIALINFEMPREGADOR D 
                    Where 
                      D.EMPRESA = A.EMPRESA 
                  ) 
              ) As NATUREZAJURIDICAATUAL 
            From 
              RHEMPRESAS A 
            Where 
              A.EMPRESA = :Empresa").Rows[0];

                // The initial nature is preferred; the latest is used only when the initial one is
                // null or empty, and a null latest one becomes an empty string.
                string naturezajuridica = string.IsNullOrEmpty(dr.Campo<string>("NaturezaJuridicaInicio")) ? (dr.Campo<string>("NaturezaJuridicaAtual") ?? string.Empty).Trim() : dr.Campo<string>("NaturezaJuridicaInicio").Trim();

                if (!naturezajuridica.Equals(string.Empty))
                {
                    // For these four codes the inscription stays whole; otherwise "12345678000190"
                    // gives "12345678", which needs at least 8 characters or Substring throws.
                    if ((naturezajuridica.Equals("1015")) || (naturezajuridica.Equals("1040")) || (naturezajuridica.Equals("1074")) || (naturezajuridica.Equals("1163")))
                    {
                        cNPJBase = Inscricao.Trim();
                    }
                    else
                    {
                        cNPJBase = Inscricao.Substring(0, 8).Trim();
                    }
                }
            } 
            else if (TipoDeInscricao.Equals(2))
            {
                cNPJBase = Inscricao.Trim();
            }

            return cNPJBase;
        }

        public string ObterAplicativoEmissor()
        {
            // Returns the first version row prefixed by a fixed label, or null when the table is
            // empty.
            DataRowCollection dr = ServicoDeDados.ExecutarConsulta("Select VERSAOSISTEMA From RHVERSAOSISTEMA").Rows;

            if (dr != null && dr.Count > 0)
            {
                return string.Format("ALLEDOR {0}", dr[0].Campo<string>("VERSAOSISTEMA"));
            }

            return null;
        }

        public Transmissor ObterTransmissor(string Empresa, string Inscricao, int TipoDeInscricao)
        {
            // The arguments are the fallback. A row in RHTRANSMISSORES for the company replaces
            // both values, and with several rows the first returned is used.
            Transmissor Transmissor = new Transmissor { NumeroInscricao = Inscricao, TipoInscricao = TipoDeInscricao };

            ServicoDeDados.AdicionarParametro("Empresa", Empresa);

            DataRowCollection dr = ServicoDeDados.ExecutarConsulta("Select INSCRICAOTRANSMISSOR, TIPOINSCRICAOTRANSMISSOR From RHTRANSMISSORES Where EMPRESA = :Empresa").Rows;
            if (dr != null && dr.Count > 0)
            {
                Transmissor.NumeroInscricao = dr[0].Campo<string>("INSCRICAOTRANSMISSOR");
                Transmissor.TipoInscricao = dr[0].Campo<int>("TIPOINSCRICAOTRANSMISSOR");
            }

            return Transmissor;
        }

        public void IniciarInformacoesDoServicoDoeSocial()
        {
            // This DELETE runs before any parameter is added, because each command clears the
            // list. The INSERT then adds a row with id 1, whose start and last-monitoring times
            // are both the current time.
            ServicoDeDados.ExecutarComando("DELETE FROM RHINFOSERVICOESOCIAL");

            ServicoDeDados.AdicionarParametro("Maquina", Environment.MachineName);
            ServicoDeDados.AdicionarParametro("Ip", GetLocalIPv4(NetworkInterfaceType.Ethernet));
            ServicoDeDados.AdicionarParametro("Inicio", DateTime.Now);
            ServicoDeDados.AdicionarParametro("Ultima", DateTime.Now);
            ServicoDeDados.AdicionarParametro("VersaoSistema", VersaoDoSistemaComplementar);

            ServicoDeDados.ExecutarComando("INSERT INTO RHINFOSERVICOESOCIAL Values (1, :Maquina, :Ip, :Inicio, :Ultima, :VersaoSistema)");
        }

        public void AtualizarInformacoesDoServicoDoeSocial()
        {
            ServicoDeDados.AdicionarParametro("NomeMaquina", Environment.MachineName);
            ServicoDeDados.AdicionarParametro("Ip", GetLocalIPv4(NetworkInterfaceType.Ethernet));
            ServicoDeDados.AdicionarParametro("Ultima", DateTime.Now);

            // With no WHERE clause this rewrites machine, IP and last-monitoring time on every
            // row, relying on IniciarInformacoesDoServicoDoeSocial having left just its one row.
            ServicoDeDados.ExecutarComando("UPDATE RHINFOSERVICOESOCIAL SET NOMEMAQUINA = :NomeMaquina, ENDERECOIP = :Ip, DATAULTIMAMONITORACAO = :Ultima");
        }
    }
}

/*
 * Holds SQL texts for company, system-version and transmitter lookups, written with ':'
 * placeholders that ServicoDeDados rewrites per database.
 */
namespace Dados.Base.Facilidades.Consultas
{
    public class ConsultasDeInformacoesComuns
    {
        /// <summary>
        /// Returns one row per company with two legal-nature values: the one whose validity start
        /// equals the company's DATAINICIOESOCIAL, and the one with the latest validity start. Each
        /// scalar subquery must match at most one row and yields NULL when none matches.
        /// ServicoDeInformacoesComuns runs the same text inline, so editing this constant does not
        /// change that query.
        /// </summary>
        public const string ConsultaDeInformacoesDoEmpregador = @"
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
              A.EMPRESA = :Empresa";

        public const string ConsultaDeVersaoDoSistema = @"Select VERSAOSISTEMA From RHVERSAOSISTEMA";

        public const string ConsultaDeTransmissor = @"Select INSCRICAOTRANSMISSOR, TIPOINSCRICAOTRANSMISSOR From RHTRANSMISSORES Where EMPRESA = :Empresa";

        public const string ConsultaDeVersaoDeSistemaComplementar = "Select VERSAOSISTEMA From RHVERSAOSISTEMASCOMPL Where NOMESISTEMA = 'ServicoDoeSocial'";
    }
}

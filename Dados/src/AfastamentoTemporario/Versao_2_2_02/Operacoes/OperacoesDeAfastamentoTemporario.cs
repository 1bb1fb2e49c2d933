/*
 * Holds the SQL text and table name used to read and update S-2230 temporary-leave events. The
 * repository runs Consulta with one bound parameter, and passes Tabela when saving.
 */
namespace Dados.AfastamentoTemporario.Versao_2_2_02.Operacoes
{
    /// <summary>
    /// Classe com operações de banco de dados relacionadas ao Evento S-2230 - Afastamento Temporário.
    /// </summary>
    public class OperacoesDeAfastamentoTemporario
    {
        public const string Tabela = "RHeSocialEventos2230";

        /// <summary>
        /// Returns the leave-specific columns for one event. The :EventoeSocial placeholder must be
        /// bound under the name "EventoeSocial" before execution, and the selected column names
        /// must match those the repository reads.
        /// </summary>
        public const string Consulta = @"
            Select
                NrReciboeSocialRetificacao,
                CPF,
                PIS,
                MatriculaeSocial,
                DataInicioOcorrencia,
                MotivoAfastamentoeSocial,
                TipoAcidenteTransito,
                CIDeSocial,
                QtdDiasAfast,
                NomeMedico,
                OrgaoClasseeSocial,
                RegistroConselho,
                UF,
                Inscricao,
                OnusRemuneracaoeSocial,
                EfeitoRetroativoeSocial,
                DataTerminoOcorrencia,
                ObservacaoAfastamento,
                GrupoDeAfastamento,
                InfoMesmoMotivo
            From
                RHeSocialEventos2230
            Where
                EventoeSocial = :EventoeSocial
        ";
    }
}

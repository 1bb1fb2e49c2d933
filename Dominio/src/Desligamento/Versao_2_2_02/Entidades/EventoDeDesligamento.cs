/*
 * Holds a desligamento event as a tree of plain mutable classes with no logic beyond construction.
 * EventoDeDesligamento extends Evento and owns two lists. DemonstrativoValores items branch into
 * ValoresDevidos, each with VerbasRescisorias, and into RemuneracoesPeriodosAnteriores, whose
 * Acordo items lead down to Diferencas, Estabelecimentos and Rubricas; RemuneracoesOutraEmpresa is
 * the second list. Every class with a list property creates it empty in its constructor, so a new
 * tree can be filled with Add calls without null checks. Optional dates and amounts are nullable,
 * so a missing value differs from zero or a default date.
 */
using Dominio.Base.Eventos.Entidades;
using System;
using System.Collections.Generic;

namespace Dominio.Desligamento.Versao_2_2_02.Entidades
{
    public class EventoDeDesligamento : Evento
    {
        public string NrReciboeSocialRetificacao { get; set; }

        public string CPF { get; set; }
        public string PIS { get; set; }
        public string MatriculaeSocial { get; set; }
        public string CausaRescisaoeSocial { get; set; }
        /// <summary>
        /// Non-nullable, so an instance that is never filled keeps DateTime.MinValue instead of
        /// showing that the date is absent, unlike the nullable dates elsewhere.
        /// </summary>
        public DateTime DataDesligamento { get; set; }
        public string IndicPagtoAvisoPrevioInd { get; set; }
        public DateTime? DataProjFimAvisoPrevioInd {get; set;}
        public string IndicativoPensaoAlimenticia { get; set; }
        /// <summary>
        /// Percentual and Valor are both nullable and independent of each other; nothing here
        /// requires either one, or forbids setting both.
        /// </summary>
        public decimal? PercentualPensaoAlimenticia { get; set; }
        public decimal? ValorPensaoAlimenticia { get; set; }
        public string NumeroAtestadoObito { get; set; }
        public string NrProcessoTrabalhista { get; set; }
        public string IndicCumprParcialAvisoPrevio { get; set; }
        public string InscricaoEmprSucessora { get; set; }
        public string IndicadorContribPrev { get; set; }

        /// <summary>
        /// The constructor creates this list empty, but the setter still lets a caller replace it
        /// with null, and later Add calls would then throw.
        /// </summary>
        public List<EventoDeDesligamentoDemonstrativo> DemonstrativoValores { get; set; }

        public List<EventoDeDesligamentoRemuneracaoOutraEmpresa> RemuneracoesOutraEmpresa { get; set; }

        //Contrutor
        public EventoDeDesligamento()
        {
            DemonstrativoValores = new List<EventoDeDesligamentoDemonstrativo>();
            RemuneracoesOutraEmpresa = new List<EventoDeDesligamentoRemuneracaoOutraEmpresa>();
        }
    }

    public class EventoDeDesligamentoDemonstrativo
    {
        public string IdentificadorRecibo { get; set; }
        public List<EventoDeDesligamentoDemonstrativoValorDevido> ValoresDevidos { get; set; }
        /// <summary>
        /// Despite its name, this list holds Acordo items, the branch that leads down to
        /// Diferencas, Estabelecimentos and Rubricas.
        /// </summary>
        public List<EventoDeDesligamentoDemonstrativoAcordo> RemuneracoesPeriodosAnteriores { get; set; }

        public EventoDeDesligamentoDemonstrativo()
        {
            ValoresDevidos = new List<EventoDeDesligamentoDemonstrativoValorDevido>();
            RemuneracoesPeriodosAnteriores = new List<EventoDeDesligamentoDemonstrativoAcordo>();
        }
    }

    public class EventoDeDesligamentoDemonstrativoAcordo
    {
        public DateTime DataAcordo { get; set; }
        public string TipoAcordoDesligamento { get; set; }
        /// <summary>
        /// Nullable while DataAcordo is not, so an agreement can have no effective date.
        /// </summary>
        public DateTime? DataEfetivaAcordo { get; set; }
        public string DescricaoAcordo { get; set; }

        public List<EventoDeDesligamentoDemonstrativoAcordoDiferenca> Diferencas { get; set; }

        public EventoDeDesligamentoDemonstrativoAcordo()
        {
            Diferencas = new List<EventoDeDesligamentoDemonstrativoAcordoDiferenca>();
        }
    }

    public class EventoDeDesligamentoDemonstrativoAcordoDiferenca
    {
        /// <summary>
        /// Held as a full DateTime, so any day and time part is carried along with the period.
        /// </summary>
        public DateTime PeriodoReferenciaeSocial { get; set; }

        public List<EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimento> Estabelecimentos { get; set; }

        public EventoDeDesligamentoDemonstrativoAcordoDiferenca()
        {
            this.Estabelecimentos = new List<EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimento>();
        }
    }

    /// <summary>
    /// Has the same lotação fields as EventoDeDesligamentoDemonstrativoValorDevido but is a
    /// separate type, so a change to one shape is not reflected in the other.
    /// </summary>
    public class EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimento
    {
        public string TipoInscricaoLotacao { get; set; }
        public string InscricaoLotacao { get; set; }
        public string LotacaoeSocial { get; set; }
        public List<EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimentoRubrica> Rubricas { get; set; }
        public string GrauExposicaoAgNocivoeSocial { get; set; }
        public string IndicSubstContrSimples { get; set; }

        public EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimento()
        {
            this.Rubricas = new List<EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimentoRubrica>();
        }
    }

    public class EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimentoRubrica
    {
        public string RubricaeSocial { get; set; }
        public string IdentificacaoTabRubrica { get; set; }
        public decimal? QuantidadeRubrica { get; set; }
        public decimal? FatorRubrica { get; set; }
        public decimal? ValorUnitarioRubrica { get; set; }
        /// <summary>
        /// The only required amount of a rubrica: quantity, factor and unit value may be null, and
        /// an unset total reads as 0.
        /// </summary>
        public decimal ValorTotalRubrica { get; set; }
    }

    public class EventoDeDesligamentoRemuneracaoOutraEmpresa
    {
        public string TipoInscrEmpregador { get; set; }
        public string InscricaoEmpregador { get; set; }
        public string CategoriaTrabalhador { get; set; }
        public decimal ValoreSocial { get; set; }
    }

    public class EventoDeDesligamentoDemonstrativoValorDevido
    {
        public string TipoInscricaoLotacao { get; set; }
        public string InscricaoLotacao { get; set; }
        public string LotacaoeSocial { get; set; }
        public List<EventoDeDesligamentoDemonstrativoValorDevidoVerbaRescisoria> VerbasRescisorias { get; set; }
        public string GrauExposicaoAgNocivoeSocial { get; set; }
        public string IndicSubstContrSimples { get; set; }

        public EventoDeDesligamentoDemonstrativoValorDevido()
        {
            VerbasRescisorias = new List<EventoDeDesligamentoDemonstrativoValorDevidoVerbaRescisoria>();
        }
    }

    /// <summary>
    /// Its members match EventoDeDesligamentoDemonstrativoAcordoDiferencaEstabelecimentoRubrica
    /// exactly, yet the types are unrelated, so converting between them needs a field-by-field
    /// copy.
    /// </summary>
    public class EventoDeDesligamentoDemonstrativoValorDevidoVerbaRescisoria
    {
        public string RubricaeSocial { get; set; }
        public string IdentificacaoTabRubrica { get; set; }
        public decimal? QuantidadeRubrica { get; set; }
        public decimal? FatorRubrica { get; set; }
        public decimal? ValorUnitarioRubrica { get; set; }
        public decimal ValorTotalRubrica { get; set; }
    }

}

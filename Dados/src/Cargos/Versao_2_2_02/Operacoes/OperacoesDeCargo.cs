/*
 * Holds the table name and the query that reads one row of RHeSocialEventos1030 by its
 * EventoeSocial key.
 */
using System;

namespace Dados.Cargos.Versao_2_2_02.Operacoes
{
  public static class OperacoesDeCargo
  {
    public const String Tabela = "RHeSocialEventos1030";

    /// <summary>
    /// Returns that event's columns, including NovaValidadeIni and NovaValidadeFim; EventoeSocial
    /// must be bound by name.
    /// </summary>
    public const String Consulta = @"
            Select
                CargoeSocial,
                InicioValidade,
                TerminoValidade,
                DescricaoCargo,
                CBOeSocial,
                AcumulacaoDeCargos,
                ContagemTempoEspecial,
                CargoDedicExclusiva,
                NrLeiCargo,
                DataLeiCargo,
                SituacaoLeiCargo,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1030
            Where
                EventoeSocial = :EventoeSocial
        ";
  }
}

/*
 * Cargo event entity holding typed values (DateTime, int) for the data that the XML types carry as
 * strings and sbytes.
 */
using System;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.Cargos.Versao_2_4.Entidades
{
    public class EventoDeCargo : Evento
    {
        /// <summary>
        /// The nullable members may stay null: TerminoValidade, AcumulacaoDeCargos, DataLeiCargo,
        /// SituacaoLeiCargo and both NovaValidade dates; InicioValidade and ContagemTempoEspecial
        /// always hold a value.
        /// </summary>
        public string CargoeSocial { get; set; }
        public DateTime InicioValidade { get; set; }
        public DateTime? TerminoValidade { get; set; }
        public string DescricaoCargo { get; set; }
        public string CBOeSocial { get; set; }
        public int? AcumulacaoDeCargos { get; set; }
        public int ContagemTempoEspecial { get; set; }
        public string CargoDedicExclusiva { get; set; }
        public string NrLeiCargo { get; set; }
        public DateTime? DataLeiCargo { get; set; }
        public int? SituacaoLeiCargo { get; set; }
        public DateTime? NovaValidadeIni { get; set; }
        public DateTime? NovaValidadeFim { get; set; }
    }
}

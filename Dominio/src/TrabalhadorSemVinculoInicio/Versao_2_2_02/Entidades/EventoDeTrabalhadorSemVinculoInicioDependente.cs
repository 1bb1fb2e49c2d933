/*
 * Holds one dependent of the worker start event as settable data, kept in the parent's Dependentes
 * list, with its answers stored as plain strings.
 */
using System;

namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Entidades
{
    public class EventoDeTrabalhadorSemVinculoInicioDependente
    {
        #region Propriedades

        public string TipoDependenteeSocial { get; set; }

        public string Nome { get; set; }

        /// <summary>
        /// Not nullable, so an unset birth date reads as DateTime.MinValue.
        /// </summary>
        public DateTime Nascimento { get; set; }

        public string CPF { get; set; }

        public string DependenteIRF { get; set; }

        public string SalFamilia { get; set; }

        public string DepPlanoPrivadoSaude { get; set; }

        public string DepIncapazParaTrab { get; set; }

        #endregion
    }
}

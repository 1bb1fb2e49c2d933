/*
 * One dependant of the worker, held in the initial-registration event's Dependentes list.
 */
using System;

namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.Entidades
{
    public class EventoDeCadastramentoInicialDoVinculoDependente
    {
        public string TipoDependenteeSocial { get; set; }
        public string Nome { get; set; }
        public DateTime Nascimento { get; set; }
        public string CPF { get; set; }
        public string DependenteIRF { get; set; }
        public string SalFamilia { get; set; }
        public string DepPlanoPrivadoSaude { get; set; }
        public string DepIncapazParaTrab { get; set; }
    }
}

/*
 * One dependant of the admitted worker, held in the admission event's Dependentes list. Nascimento
 * is not nullable, so an unset birth date reads as DateTime.MinValue.
 */
using System;

namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Entidades
{
    public class EventoDeAdmissaoIngressoDeTrabalhadorDependente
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

/*
 * Preliminary-registration entity. Its CPF and two non-nullable dates have the same types as the
 * cpfTrab, dtNascto and dtAdm XML fields.
 */
using System;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Entidades
{
    public class EventoDeAdmissaoTrabalhadorRegistroPreliminar : Evento
    {
        public string CPF { get; set; }
        public DateTime Nascimento { get; set; }
        public DateTime DataAdmissao { get; set; }
    }
}

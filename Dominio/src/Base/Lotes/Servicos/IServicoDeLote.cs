/*
 * Service contract for the lot flow. It covers id-based CRUD on Lote, getting a new or
 * in-processing Lote, mapping a Lote into the submission and query types, persisting each
 * response, and blocking or unblocking lists of EventoDoLote.
 */
using System.Collections.Generic;

using Dominio.Base.Lotes.Entidades;
using Dominio.Base.Lotes.EntidadesDoeSocial;
using Dominio.Base.Lotes.EntidadesDoeSocial.Envio;
using ConsultaLoteEventos = Dominio.Base.Lotes.EntidadesDoeSocial.ConsultaLoteEventos;

namespace Dominio.Base.Lotes.Servicos
{
    public interface IServicoDeLote
    {
        Lote ObterPorId(string Id); 

        void Editar(Lote Lote);

        void Excluir(Lote Lote);

        void Inserir(Lote Lote);

        Lote ObterNovoLote();

        Lote ObterLoteEmProcessamento();

        EnvioLoteEventos MapearEnvioDeLoteDeEventos(Lote Lote);

        ConsultaLoteEventos MapearConsultaDeLoteDeEventos(Lote Lote);

        void PersistirRetornoDoEnvioDoLote(Lote Lote, RetornoEnvioLoteEventos Retorno);

        /// <summary>
        /// EntidadesDoeSocial.Lote must be written out because the bare name Lote already binds to
        /// the entity type imported from Lotes.Entidades.
        /// </summary>
        void PersistirRetornoDoProcessamentoDoLote(Lote Lote, EntidadesDoeSocial.Lote.RetornoProcessamentoLote Retorno);

        void BloquearEventos(List<EventoDoLote> Eventos);

        void DesbloquearEventos(List<EventoDoLote> Eventos);
    }
}

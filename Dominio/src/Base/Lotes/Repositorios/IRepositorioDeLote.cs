/*
 * Lote repository contract that extends the generic entity repository with getting a new or
 * in-processing Lote and persisting both the submission and processing responses.
 */
using Dominio.Base.Eventos.Repositorios;
using Dominio.Base.Lotes.Entidades;
using Dominio.Base.Lotes.EntidadesDoeSocial;

namespace Dominio.Base.Lotes.Repositorios
{
    public interface IRepositorioDeLote : IRepositorioDeEntidade<Lote>
    {
        Lote ObterNovoLote();

        Lote ObterLoteEmProcessamento();

        void PersistirRetornoDoEnvioDoLote(Lote Lote, RetornoEnvioLoteEventos Retorno);

        void PersistirRetornoDoProcessamentoDoLote(Lote Lote, EntidadesDoeSocial.Lote.RetornoProcessamentoLote Retorno);
    }
}

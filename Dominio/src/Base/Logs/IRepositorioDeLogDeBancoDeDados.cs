/*
 * Contract that records one log entry with its timestamp, short text and detailed text.
 */
using System;

namespace Dominio.Base.Logs
{
    public interface IRepositorioDeLogDeBancoDeDados
    {
        void Adicionar(DateTime DataHora, string Log, string LogDetalhado);
    }
}

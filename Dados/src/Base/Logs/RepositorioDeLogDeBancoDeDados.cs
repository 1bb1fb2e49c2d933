/*
 * Writes one log entry per call into RHESOCIALLOGSERVICO, using the IServicoDeDados given to the
 * constructor.
 */
using Dados.Base;
using Dominio.Base.Dados;
using Dominio.Base.Logs;
using System;

namespace Dados.Base.Logs
{
    public class RepositorioDeLogDeBancoDeDados : IRepositorioDeLogDeBancoDeDados
    {
        private IServicoDeDados ServicoDeDados;

        public RepositorioDeLogDeBancoDeDados(IServicoDeDados ServicoDeDados)
        {
            this.ServicoDeDados = ServicoDeDados;
        }

        public void Adicionar(DateTime DataHora, string Log, string LogDetalhado)
        {
            ServicoDeDados.AdicionarParametro("Id", GeradorDeIdentificador.GerarId());
            ServicoDeDados.AdicionarParametro("DataHora", DataHora);
            ServicoDeDados.AdicionarParametro("Log", Log);
            ServicoDeDados.AdicionarParametro("LogDetalhado", LogDetalhado);

            // Values are positional, so the table's columns must be in this order: id, date-time,
            // log, detailed log; each entry gets a new id from GeradorDeIdentificador.
            ServicoDeDados.ExecutarComando("Insert Into RHESOCIALLOGSERVICO Values ( :Id, :DataHora, :Log, :LogDetalhado )");
        }
    }
}

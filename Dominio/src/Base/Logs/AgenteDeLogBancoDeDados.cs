/*
 * Log agent that keeps errors and exceptions in the database (RHESOCIALLOGSERVICO). It is called from
 * catch blocks, so a failure to write the log is swallowed.
 */
using System;

namespace Dominio.Base.Logs
{
    public class AgenteDeLogBancoDeDados : IAgenteDeLogBancoDeDados
    {
        private IRepositorioDeLogDeBancoDeDados _repositorio;

        public AgenteDeLogBancoDeDados(IRepositorioDeLogDeBancoDeDados repositorio)
        {
            _repositorio = repositorio;
        }

        public string Diretorio { get; set; }

        public void Encerrar()
        {
        }

        public void Escrever(string conteudo)
        {
        }

        public void EscreverComAreaDeTexto(string Conteudo, string Titulo)
        {
        }

        public void EscreverComAviso(string conteudo)
        {
        }

        public void EscreverComErro(string conteudo)
        {
            Adicionar(conteudo, null);
        }

        public void EscreverComExcecao(string conteudo, Exception ex)
        {
            Adicionar(conteudo, ex?.ToString());
        }

        private void Adicionar(string Log, string LogDetalhado)
        {
            try
            {
                _repositorio.Adicionar(DateTime.Now, Log, LogDetalhado);
            }
            catch
            {
            }
        }
    }
}

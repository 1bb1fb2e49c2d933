/*
 * The service's log: passes every call to the HTML log and to the database log.
 */
using System;

namespace Dominio.Base.Logs
{
    /// <summary>
    /// Forwards each call first to the HTML agent, then to the database agent; an exception from
    /// the first stops the second from running.
    /// </summary>
    public class AgenteDeLog : IAgenteDeLog
    {
        /// <summary>
        /// Both agents are set once by the constructor and never replaced afterwards.
        /// </summary>
        private IAgenteDeLogHtml _agenteDeLogHtml;
        private IAgenteDeLogBancoDeDados _agenteDeLogBancoDeDados;

        public AgenteDeLog(IAgenteDeLogHtml agenteDeLogHtml, IAgenteDeLogBancoDeDados agenteDeLogBancoDeDados)
        {
            _agenteDeLogHtml = agenteDeLogHtml;
            _agenteDeLogBancoDeDados = agenteDeLogBancoDeDados;
        }

        /// <summary>
        /// Reads only the HTML agent's value, but writing sets both, so the two agree when set
        /// through here.
        /// </summary>
        public string Diretorio
        {
            get { return _agenteDeLogHtml.Diretorio; }
            set
            {
                _agenteDeLogHtml.Diretorio = value;
                _agenteDeLogBancoDeDados.Diretorio = value;
            }
        }

        /// <summary>
        /// Closes the HTML file first, then the database agent.
        /// </summary>
        public void Encerrar()
        {
            _agenteDeLogHtml.Encerrar();
            _agenteDeLogBancoDeDados.Encerrar();
        }

        public void Escrever(string conteudo)
        {
            _agenteDeLogHtml.Escrever(conteudo);
            _agenteDeLogBancoDeDados.Escrever(conteudo);
        }

        public void EscreverComAreaDeTexto(string Conteudo, string Titulo)
        {
            _agenteDeLogHtml.EscreverComAreaDeTexto(Conteudo, Titulo);
            _agenteDeLogBancoDeDados.EscreverComAreaDeTexto(Conteudo, Titulo);
        }

        public void EscreverComAviso(string conteudo)
        {
            _agenteDeLogHtml.EscreverComAviso(conteudo);
            _agenteDeLogBancoDeDados.EscreverComAviso(conteudo);
        }

        public void EscreverComErro(string conteudo)
        {
            _agenteDeLogHtml.EscreverComErro(conteudo);
            _agenteDeLogBancoDeDados.EscreverComErro(conteudo);
        }

        /// <summary>
        /// The same exception object goes to both agents unchanged.
        /// </summary>
        public void EscreverComExcecao(string conteudo, Exception ex)
        {
            _agenteDeLogHtml.EscreverComExcecao(conteudo, ex);
            _agenteDeLogBancoDeDados.EscreverComExcecao(conteudo, ex);
        }
    }
}

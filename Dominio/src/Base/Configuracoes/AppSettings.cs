/*
 * Holds the application settings that ConfiguracaoDaAplicacao deserializes from
 * appSettings.config, with each property read from the XML element of the same name.
 */
using System;
using System.Xml.Serialization;

namespace Dominio.Base.Configuracoes
{
    public class AppSettings
    {
        public SByte ProcessoDeEmissaoDoEvento { get; set; }
        public int MinutosParaTimeOutDoServico { get; set; }
        public SByte TamanhoDoPacoteDeEventos { get; set; }
        public bool LogarXml { get; set; }
        public bool ComprimirLogsAntigos { get; set; }
    }
}

namespace ServicoDeComunicacao
{
    /// <summary>
    /// Serviço responsável pelo envio e consulta do lote de eventos no Web Service do eSocial
    /// </summary>
    public interface IServicoDeTransmissao
    {
        /// <summary>
        /// Envia os eventos no serviço do eSocial
        /// </summary>
        /// <param name="XmlDoLote">Xml com o corpo de um lote</param>
        /// <returns>Xml de retorno do envio dos eventos</returns>
        string Enviar(string XmlDoLote);

        /// <summary>
        /// Consulta os eventos no serviço do eSocial
        /// </summary>
        /// <param name="XmlDoLote">Xml com o corpo de um lote</param>
        /// <returns>Xml de retorno do consulta dos eventos</returns>
        string Consultar(string XmlDoLote);
    }
}

// Stand-in for the eSocial web service: reception (EnviarLoteEventos) and processing (ConsultarLoteEventos) of event lots,
// kept in memory. Layouts: lote/eventos/envio v1_1_1, retornoEnvio v1_1_0, consulta v1_0_0, retornoProcessamento v1_3_0,
// evt/retornoEvento v1_2_0. Every event's enveloped XML signature is checked with SignedXml (RSA-SHA256) against the
// certificate in its KeyInfo; a signed, unaltered event gets a receipt, any other event an occurrence.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ServicoWebDoeSocial
{
    public class ServicoDeLotes
    {
        public const string ServicoDeEnvio = "http://www.esocial.gov.br/servicos/empregador/lote/eventos/envio/v1_1_0";
        public const string ServicoDeConsulta = "http://www.esocial.gov.br/servicos/empregador/lote/eventos/envio/consulta/retornoProcessamento/v1_1_0";

        private const string Envio = "http://www.esocial.gov.br/schema/lote/eventos/envio/v1_1_1";
        private const string Consulta = "http://www.esocial.gov.br/schema/lote/eventos/envio/consulta/retornoProcessamento/v1_0_0";
        private static readonly XNamespace RetornoEnvio = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoEnvio/v1_1_0";
        private static readonly XNamespace RetornoProcessamento = "http://www.esocial.gov.br/schema/lote/eventos/envio/retornoProcessamento/v1_3_0";
        private static readonly XNamespace RetornoEvento = "http://www.esocial.gov.br/schema/evt/retornoEvento/v1_2_0";
        private const string RsaSha256 = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        private const int MaximoDeEventos = 50;
        private const string Versao = "ServicoWebDoeSocial 1.0";

        private class Ocorrencia
        {
            public string Codigo, Descricao, Localizacao;
        }

        private class EventoRecebido
        {
            public string Id, NrRecibo, Hash;
            public DateTime DhProcessamento;
            public List<Ocorrencia> Ocorrencias = new List<Ocorrencia>();
        }

        private class LoteRecebido
        {
            public string Protocolo;
            public int TpAmb;
            public XElement IdeEmpregador, IdeTransmissor;
            public DateTime DhRecepcao;
            public List<EventoRecebido> Eventos = new List<EventoRecebido>();
        }

        private readonly Dictionary<string, LoteRecebido> _lotes = new Dictionary<string, LoteRecebido>();
        private long _sequencia;

        #region Envio

        public string Enviar(XmlElement eSocial, int tpAmb)
        {
            var ocorrencias = new List<Ocorrencia>();
            if (eSocial == null)
                return RetornoDoEnvio(405, "Lote Incorreto - Lote nulo ou vazio.", null, Erro("1001", "Lote não informado.", "loteEventos"));

            XmlElement envio = Programa.Filho(eSocial, "envioLoteEventos", Envio);
            if (eSocial.LocalName != "eSocial" || eSocial.NamespaceURI != Envio || envio == null)
                return RetornoDoEnvio(402, "Lote Incorreto - Schema Inválido.", null,
                    Erro("1002", "Esperado o elemento eSocial/envioLoteEventos no namespace " + Envio + ".", "/" + eSocial.Name));

            int grupo;
            if (!int.TryParse(envio.GetAttribute("grupo"), out grupo) || grupo < 1 || grupo > 3)
                ocorrencias.Add(Erro("1003", "Grupo do lote inválido: '" + envio.GetAttribute("grupo") + "'.", "/eSocial/envioLoteEventos/@grupo"));
            XElement ideEmpregador = Identificacao(envio, "ideEmpregador", ocorrencias);
            XElement ideTransmissor = Identificacao(envio, "ideTransmissor", ocorrencias);

            var eventos = new List<XmlElement>();
            XmlElement listaDeEventos = Programa.Filho(envio, "eventos", Envio);
            if (listaDeEventos != null)
                eventos = listaDeEventos.ChildNodes.OfType<XmlElement>().ToList();
            if (eventos.Count == 0)
                return RetornoDoEnvio(405, "Lote Incorreto - Lote nulo ou vazio.", null, Erro("1005", "O lote não contém eventos.", "/eSocial/envioLoteEventos/eventos"));
            if (eventos.Count > MaximoDeEventos)
                ocorrencias.Add(Erro("1006", "O lote contém " + eventos.Count + " eventos; o máximo é " + MaximoDeEventos + ".", "/eSocial/envioLoteEventos/eventos"));

            for (int i = 0; i < eventos.Count; i++)
            {
                string local = "/eSocial/envioLoteEventos/eventos/evento[" + (i + 1) + "]";
                if (eventos[i].LocalName != "evento" || eventos[i].NamespaceURI != Envio)
                    ocorrencias.Add(Erro("1007", "Elemento inesperado: " + eventos[i].Name + ".", local));
                else if (string.IsNullOrEmpty(eventos[i].GetAttribute("Id")))
                    ocorrencias.Add(Erro("1007", "Evento sem o atributo Id.", local));
                else if (Programa.Filho(eventos[i], null, null) == null)
                    ocorrencias.Add(Erro("1007", "Evento " + eventos[i].GetAttribute("Id") + " sem conteúdo.", local));
            }

            if (ocorrencias.Count > 0)
                return RetornoDoEnvio(401, "Lote Incorreto - Erro preenchimento.", null, ocorrencias.ToArray());

            var lote = new LoteRecebido() { TpAmb = tpAmb, IdeEmpregador = ideEmpregador, IdeTransmissor = ideTransmissor, DhRecepcao = DateTime.Now };
            lock (_lotes)
            {
                lote.Protocolo = string.Format("1.{0}.{1:yyyyMM}.{2:D19}", tpAmb, lote.DhRecepcao, ++_sequencia);
                // Each event is processed here, inside Enviar, so a lot is complete as soon as it
                // is stored and Consultar answers 201 at once. The real eSocial service processes
                // lots later, and a query made before then gets 101, lot awaiting processing; this
                // stub never answers 101.
                foreach (XmlElement evento in eventos)
                    lote.Eventos.Add(Processar(evento.GetAttribute("Id"), Programa.Filho(evento, null, null), tpAmb));
                _lotes.Add(lote.Protocolo, lote);
            }

            return RetornoDoEnvio(201, "Lote Recebido com Sucesso.", lote);
        }

        private static XElement Identificacao(XmlElement envio, string nome, List<Ocorrencia> ocorrencias)
        {
            XmlElement ide = Programa.Filho(envio, nome, Envio);
            string tpInsc = Programa.Filho(ide, "tpInsc", Envio)?.InnerText;
            string nrInsc = Programa.Filho(ide, "nrInsc", Envio)?.InnerText;
            if (string.IsNullOrWhiteSpace(tpInsc) || string.IsNullOrWhiteSpace(nrInsc))
                ocorrencias.Add(Erro("1004", "Informe tpInsc e nrInsc em " + nome + ".", "/eSocial/envioLoteEventos/" + nome));
            return new XElement(nome, new XElement("tpInsc", tpInsc), new XElement("nrInsc", nrInsc));
        }

        /// <summary> Checks the event's signature on the event taken alone as a document; signed and unaltered events get a receipt. </summary>
        private EventoRecebido Processar(string Id, XmlElement evento, int tpAmb)
        {
            var resultado = new EventoRecebido() { Id = Id };
            var documento = new XmlDocument() { PreserveWhitespace = true, XmlResolver = null };
            documento.AppendChild(documento.ImportNode(evento, true));

            XmlElement assinatura = Programa.Filho(documento.DocumentElement, "Signature", SignedXml.XmlDsigNamespaceUrl);
            if (assinatura == null)
                resultado.Ocorrencias.Add(Erro("3001", "Evento sem assinatura digital.", "/eSocial/Signature"));
            else
            {
                try
                {
                    var signedXml = new SignedXml(documento);
                    signedXml.LoadXml(assinatura);
                    X509Certificate2 certificado = signedXml.KeyInfo.OfType<KeyInfoX509Data>()
                        .SelectMany(x => x.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
                    if (signedXml.SignedInfo.SignatureMethod != RsaSha256)
                        resultado.Ocorrencias.Add(Erro("3002", "Algoritmo de assinatura não aceito: " + signedXml.SignedInfo.SignatureMethod + ".", "/eSocial/Signature/SignedInfo/SignatureMethod"));
                    else if (certificado == null)
                        resultado.Ocorrencias.Add(Erro("3003", "Assinatura sem o certificado digital (KeyInfo/X509Data).", "/eSocial/Signature/KeyInfo"));
                    else if (!signedXml.CheckSignature(certificado, true))
                        resultado.Ocorrencias.Add(Erro("3004", "Assinatura digital inválida: o conteúdo do evento não confere com a assinatura.", "/eSocial/Signature"));
                }
                catch (Exception ex)
                {
                    resultado.Ocorrencias.Add(Erro("3004", "Assinatura digital inválida: " + ex.Message, "/eSocial/Signature"));
                }
            }

            resultado.DhProcessamento = DateTime.Now;
            // Only signature occurrences can reach this point. The event's content is never
            // checked against its event schema or business rules as the real service does, so any
            // event element with a valid RSA-SHA256 signature gets a receipt.
            if (resultado.Ocorrencias.Count == 0)
            {
                resultado.NrRecibo = string.Format("1.{0}.{1:D19}", tpAmb, ++_sequencia);
                using (var sha256 = SHA256.Create())
                    resultado.Hash = Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes(documento.OuterXml)));
            }
            return resultado;
        }

        private static string RetornoDoEnvio(int cdResposta, string descResposta, LoteRecebido lote, params Ocorrencia[] ocorrencias)
        {
            XNamespace r = RetornoEnvio;
            return Texto(new XElement(r + "eSocial",
                new XElement(r + "retornoEnvioLoteEventos",
                    lote == null ? null : new[] { Em(r, lote.IdeEmpregador), Em(r, lote.IdeTransmissor) },
                    new XElement(r + "status",
                        new XElement(r + "cdResposta", cdResposta),
                        new XElement(r + "descResposta", descResposta),
                        Ocorrencias(r, ocorrencias)),
                    lote == null ? null : new XElement(r + "dadosRecepcaoLote",
                        new XElement(r + "dhRecepcao", lote.DhRecepcao),
                        new XElement(r + "versaoAplicativoRecepcao", Versao),
                        new XElement(r + "protocoloEnvio", lote.Protocolo)))));
        }

        #endregion

        #region Consulta

        public string Consultar(XmlElement eSocial, int tpAmb)
        {
            if (eSocial == null)
                return RetornoDoProcessamento(505, "Solicitação de consulta incorreta - Consulta nula ou vazia.", null, Erro("2001", "Consulta não informada.", "consulta"));

            XmlElement consulta = Programa.Filho(eSocial, "consultaLoteEventos", Consulta);
            if (eSocial.LocalName != "eSocial" || eSocial.NamespaceURI != Consulta || consulta == null)
                return RetornoDoProcessamento(502, "Solicitação de consulta incorreta - Schema Inválido.", null,
                    Erro("2002", "Esperado o elemento eSocial/consultaLoteEventos no namespace " + Consulta + ".", "/" + eSocial.Name));

            string protocolo = Programa.Filho(consulta, "protocoloEnvio", Consulta)?.InnerText;
            LoteRecebido lote = null;
            lock (_lotes)
                if (!string.IsNullOrWhiteSpace(protocolo) && _lotes.TryGetValue(protocolo.Trim(), out lote) && lote.TpAmb != tpAmb)
                    lote = null;
            if (lote == null)
                return RetornoDoProcessamento(501, "Solicitação de consulta incorreta - Erro Preenchimento.", null,
                    Erro("2003", "Protocolo de envio '" + protocolo + "' não encontrado.", "/eSocial/consultaLoteEventos/protocoloEnvio"));

            return RetornoDoProcessamento(201, "Lote processado com sucesso.", lote);
        }

        private static string RetornoDoProcessamento(int cdResposta, string descResposta, LoteRecebido lote, params Ocorrencia[] ocorrencias)
        {
            XNamespace r = RetornoProcessamento;
            return Texto(new XElement(r + "eSocial",
                new XElement(r + "retornoProcessamentoLoteEventos",
                    lote == null ? null : new[] { Em(r, lote.IdeEmpregador), Em(r, lote.IdeTransmissor) },
                    new XElement(r + "status",
                        new XElement(r + "cdResposta", cdResposta),
                        new XElement(r + "descResposta", descResposta),
                        Ocorrencias(r, ocorrencias)),
                    lote == null ? null : new object[] {
                        new XElement(r + "dadosRecepcaoLote",
                            new XElement(r + "dhRecepcao", lote.DhRecepcao),
                            new XElement(r + "versaoAplicativoRecepcao", Versao),
                            new XElement(r + "protocoloEnvio", lote.Protocolo)),
                        new XElement(r + "dadosProcessamentoLote",
                            new XElement(r + "versaoAplicativoProcessamentoLote", Versao)),
                        new XElement(r + "retornoEventos", lote.Eventos.Select(e =>
                            new XElement(r + "evento", new XAttribute("Id", e.Id),
                                new XElement(r + "retornoEvento", RetornoDoEvento(lote, e))))) })));
        }

        private static XElement RetornoDoEvento(LoteRecebido lote, EventoRecebido evento)
        {
            XNamespace r = RetornoEvento;
            bool aceito = evento.Ocorrencias.Count == 0;
            return new XElement(r + "eSocial",
                new XElement(r + "retornoEvento", new XAttribute("Id", evento.Id),
                    Em(r, lote.IdeEmpregador),
                    new XElement(r + "recepcao",
                        new XElement(r + "tpAmb", lote.TpAmb),
                        new XElement(r + "dhRecepcao", lote.DhRecepcao),
                        new XElement(r + "versaoAppRecepcao", Versao),
                        new XElement(r + "protocoloEnvioLote", lote.Protocolo)),
                    new XElement(r + "processamento",
                        new XElement(r + "cdResposta", aceito ? 201 : 405),
                        new XElement(r + "descResposta", aceito ? "Sucesso." : "Erro na assinatura do evento."),
                        new XElement(r + "versaoAppProcessamento", Versao),
                        new XElement(r + "dhProcessamento", evento.DhProcessamento),
                        Ocorrencias(r, evento.Ocorrencias.ToArray())),
                    aceito ? new XElement(r + "recibo",
                        new XElement(r + "nrRecibo", evento.NrRecibo),
                        new XElement(r + "hash", evento.Hash)) : null));
        }

        #endregion

        /// <summary> An error occurrence (tipo 1). Codes of this stand-in: 1001-1007 lot, 2001-2003 query, 3001-3004 event signature. </summary>
        private static Ocorrencia Erro(string codigo, string descricao, string localizacao)
        {
            return new Ocorrencia() { Codigo = codigo, Descricao = descricao, Localizacao = localizacao };
        }

        private static XElement Ocorrencias(XNamespace r, Ocorrencia[] ocorrencias)
        {
            if (ocorrencias == null || ocorrencias.Length == 0)
                return null;
            return new XElement(r + "ocorrencias", ocorrencias.Select(o =>
                new XElement(r + "ocorrencia",
                    new XElement(r + "codigo", o.Codigo),
                    new XElement(r + "descricao", o.Descricao),
                    new XElement(r + "tipo", 1),
                    new XElement(r + "localizacao", o.Localizacao))));
        }

        /// <summary> Copy of an identification (ideEmpregador / ideTransmissor) in the namespace of the return. </summary>
        private static XElement Em(XNamespace r, XElement ide)
        {
            return new XElement(r + ide.Name.LocalName, ide.Elements().Select(e => new XElement(r + e.Name.LocalName, e.Value)));
        }

        private static string Texto(XElement retorno)
        {
            return retorno.ToString(SaveOptions.DisableFormatting);
        }
    }
}

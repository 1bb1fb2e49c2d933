namespace Dominio.Base.Xml.Servicos {
    using Assinatura.DescricaoDeAssinatura;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Cryptography.Xml;
    using System.Text;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary> Serviço responsável pela produção e manipulação de elementos e arquivos Xml </summary>
    public class ServicoDeXml : IServicoDeXml {

        /// <summary> Converte o texto recebido em um XmlElement </summary>
        /// <param name="Xml"> Texto a ser convertido </param>
        /// <returns></returns>
        public XmlElement TextoParaElemento(string Xml) {
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.PreserveWhitespace = true;
            xmlDocument.LoadXml(Xml);
            return xmlDocument.DocumentElement;
        }

        /// <summary> Formata o valor passado no padrão do eSocial </summary>
        /// <param name="Objeto"> Objeto a ser formatado </param>
        /// <returns> Objeto </returns>
        public object Formatar(object Objeto) {
            if (Objeto == null)
                return null;
            else if (Objeto.GetType() == typeof(string) || Objeto.GetType() == typeof(String)) {
                string texto = Convert.ToString(Objeto);
                if (string.IsNullOrWhiteSpace(Convert.ToString(texto)))
                    return null;
                else
                    texto = RemoverCaracteresInvalidos(texto);

                return texto;
            }
            else
                return Objeto;
        }

        /// <summary> Remove todos os caracteres inválidos </summary>
        /// <param name="Texto"> Texto a ser limpo </param>
        /// <returns> Texto formatado </returns>
        public string RemoverCaracteresInvalidos(string Texto) {
            if (string.IsNullOrWhiteSpace(Texto))
                return string.Empty;
            string textoFormatado = new string(Texto.Where(c => XmlConvert.IsXmlChar(c)).ToArray());
            textoFormatado = textoFormatado.TrimStart();
            textoFormatado = textoFormatado.TrimEnd();
            return textoFormatado;
        }

        /// <summary> Procura e formata todos os atributos string </summary>
        /// <param name="Objeto"> Objeto a ser procurado </param>
        public void FormatarValores(ref object Objeto) {
            if (Objeto == null)
                return;
            else if (Objeto.GetType().IsClass) {
                foreach (var p in Objeto.GetType().GetProperties()) {
                    if (p.CanWrite == false)
                        return;
                    var valorParametro = p.GetValue(Objeto, null);
                    if (p.PropertyType == typeof(string) || p.PropertyType == typeof(String))
                        p.SetValue(Objeto, this.Formatar(valorParametro), null);

                    //Se for uma lista genérica
                    else if (valorParametro is System.Collections.IList
                             && valorParametro.GetType().IsGenericType) {
                        var lista = (System.Collections.IList)p.GetValue(Objeto, null);
                        foreach (var item in lista) {
                            var itemTratado = item;
                            this.FormatarValores(ref itemTratado);
                        }
                    }
                    //Se for uma Classe
                    else if (p.PropertyType.IsClass) {
                        var valorItemClasse = p.GetValue(Objeto, null);
                        this.FormatarValores(ref valorItemClasse);
                    }
                }
            }
            else if (Objeto.GetType() == typeof(string) || Objeto.GetType() == typeof(String)) {
                Objeto = this.Formatar(Objeto);
            }
        }

        /// <summary> Serializa o objeto para string </summary>
        /// <param name="Objeto"> Objeto a ser serializado </param>
        /// <returns> string </returns>
        public string Serializar(object Objeto) {
            if (Objeto.GetType().IsSerializable) {
                this.FormatarValores(ref Objeto);
                var serializer = new XmlSerializer(Objeto.GetType());
                using (var memoryStream = new MemoryStream()) {
                    using (var writer = XmlWriter.Create(memoryStream, new XmlWriterSettings() { Encoding = Encoding.UTF8 })) {
                        serializer.Serialize(writer, Objeto);
                        memoryStream.Position = 0;
                        var xmlDocument = new XmlDocument();
                        xmlDocument.PreserveWhitespace = true;
                        xmlDocument.Load(memoryStream);
                        return xmlDocument.OuterXml;
                    }
                }
            }
            else
                return null;
        }


        /// <summary> Serializa o objeto para XmlElement </summary>
        /// <param name="Objeto"> Objeto a ser serializado </param>
        /// <returns> XmlElement </returns>
        public XmlElement SerializarParaElementoXml(object Objeto) {
            if (Objeto.GetType().IsSerializable) {
                this.FormatarValores(ref Objeto);
                var serializer = new XmlSerializer(Objeto.GetType());
                using (var memoryStream = new MemoryStream()) {
                    using (var writer = XmlWriter.Create(memoryStream, new XmlWriterSettings() { Encoding = Encoding.UTF8 })) {
                        serializer.Serialize(writer, Objeto);
                        memoryStream.Position = 0;
                        var xmlDocument = new XmlDocument();
                        xmlDocument.PreserveWhitespace = true;
                        xmlDocument.Load(memoryStream);
                        for (int i = 0; i < xmlDocument.DocumentElement.Attributes.Count; i++) {
                            var atributoAtual = xmlDocument.DocumentElement.Attributes[i];
                            if (atributoAtual.Name.Contains(":")) {
                                xmlDocument.DocumentElement.RemoveAttribute(atributoAtual.LocalName, atributoAtual.NamespaceURI);
                                i--;
                            }
                        }
                        return xmlDocument.DocumentElement;
                    }
                }
            }
            else
                return null;
        }

        /// <summary> Converte o Xml em Objeto </summary>
        /// <typeparam name="T"> Tipo do objeto </typeparam>
        /// <param name="Xml"> Conteúdo Xml </param>
        /// <returns> Objeto do tipo Xml </returns>
        public T Deserializar<T>(string Xml) {
            var serializer = new XmlSerializer(typeof(T));
            using (var reader = new StringReader(Xml))
                return (T)serializer.Deserialize(reader);
        }

        /// <summary> Valida o Xml conforme os XSDs informados </summary>
        /// <param name="Xml"> XmlElement a ser validado </param>
        /// <param name="Schemas"> Nomes dos XSds a serem utilizados </param>
        /// <returns> Lista de erros </returns>
        public List<string> Validar(string Xml, params string[] Schemas) {
            var listaDeErros = new List<string>();
            ValidationEventHandler validacao =
                new ValidationEventHandler((o, e) => {
                    listaDeErros.Add(e.Message);
                });
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(Xml);

            foreach (var schema in Schemas) {
                var assemblyPacoteDeValidacao = Assembly.Load(schema.Split('.')[0]);
                var stream = assemblyPacoteDeValidacao.GetManifestResourceStream(schema);
                if (stream == null)
                    break;
                var schemaXML = XmlSchema.Read(stream, validacao);
                xmlDocument.Schemas.Add(schemaXML);
            }
            xmlDocument.Validate(validacao);
            return listaDeErros;
        }

        /// <summary> Assina o Xml com o certificado digital informado e com a assinatura do eSocial de SHA256. </summary>
        /// <param name="Xml"> XmlElement a ser assinado </param>
        /// <param name="Certificado"> Certificado digital </param>
        /// <param name="ProvedorDeServicoDeCriptografia"> Provedor do serviço de criptografia </param>
        /// <returns> Xml assinado </returns>
        public XmlElement Assinar(XmlElement Xml, X509Certificate2 Certificado, AsymmetricAlgorithm ProvedorDeServicoDeCriptografia) {

            const string RSA_SHA256_SIGNATURE_URI = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";

            CryptoConfig.AddAlgorithm(typeof(RSAPKCS1SHA256SignatureDescription), RSA_SHA256_SIGNATURE_URI);

            var signedXml = new SignedXml(Xml);

            signedXml.SigningKey = ProvedorDeServicoDeCriptografia;

            signedXml.SignedInfo.SignatureMethod = RSA_SHA256_SIGNATURE_URI;

            var r = new Reference();
            r.Uri = "";
            r.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            r.AddTransform(new XmlDsigC14NTransform());
            r.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
            signedXml.AddReference(r);

            var keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(Certificado));
            signedXml.KeyInfo = keyInfo;

            signedXml.ComputeSignature();

            var xmlDigitalSignature = signedXml.GetXml();
            Xml.AppendChild(xmlDigitalSignature);
            return Xml;
        }
    }
}

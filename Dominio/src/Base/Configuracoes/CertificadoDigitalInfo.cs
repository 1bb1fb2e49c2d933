/*
 * Plain data holder describing a certificate: the same descriptive fields that MapearCertificado
 * sets on CertificadoDigital, such as thumbprint, type, store location and validity dates, plus
 * the SenhaPIN used to unlock A3 keys.
 */
using System;

namespace Dominio.Base.Configuracoes
{
    public class CertificadoDigitalInfo
    {
        public string TipoDoCertificado { get; set; }
        public string ImpressaoDigital { get; set; }
        public string EmitidoPara { get; set; }
        public string Localizacao { get; set; }
        public string Versao { get; set; }
        public string AlgoritmoDeAssinatura { get; set; }
        public string FuncaoCriptograficaAssimetrica { get; set; }
        public DateTime DataDeEmissao { get; set; }
        public DateTime DataDeExpiracao { get; set; }
        public string Emissor { get; set; }
        public string TamanhoDaChaveCriptografica { get; set; }
        public string SenhaPIN { get; set; }
    }
}

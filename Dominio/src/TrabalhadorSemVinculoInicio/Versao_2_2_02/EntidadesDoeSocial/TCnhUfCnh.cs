using Dominio.Base.Atributos;

namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.EntidadesDoeSocial
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTSVInicio/v02_02_02")]
    public enum TCnhUfCnh
    {

        [ValorDoEnumerador("AC")]
        AC,

        [ValorDoEnumerador("AL")]
        AL,

        [ValorDoEnumerador("AM")]
        AM,

        [ValorDoEnumerador("AP")]
        AP,

        [ValorDoEnumerador("BA")]
        BA,

        [ValorDoEnumerador("CE")]
        CE,

        [ValorDoEnumerador("DF")]
        DF,

        [ValorDoEnumerador("ES")]
        ES,

        [ValorDoEnumerador("GO")]
        GO,

        [ValorDoEnumerador("MA")]
        MA,

        [ValorDoEnumerador("MG")]
        MG,

        [ValorDoEnumerador("MS")]
        MS,

        [ValorDoEnumerador("MT")]
        MT,

        [ValorDoEnumerador("PA")]
        PA,

        [ValorDoEnumerador("PB")]
        PB,

        [ValorDoEnumerador("PE")]
        PE,

        [ValorDoEnumerador("PI")]
        PI,

        [ValorDoEnumerador("PR")]
        PR,

        [ValorDoEnumerador("RJ")]
        RJ,

        [ValorDoEnumerador("RN")]
        RN,

        [ValorDoEnumerador("RO")]
        RO,

        [ValorDoEnumerador("RR")]
        RR,

        [ValorDoEnumerador("RS")]
        RS,

        [ValorDoEnumerador("SC")]
        SC,

        [ValorDoEnumerador("SE")]
        SE,

        [ValorDoEnumerador("SP")]
        SP,

        [ValorDoEnumerador("TO")]
        TO
    }
}

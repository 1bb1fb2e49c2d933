using Dominio.Base.Atributos;
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dominio.InformacoesDoEmpregador.Versao_2_2_02.EntidadesDoeSocial
{
    [GeneratedCode("System.Xml", "4.6.1055.0")]
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtInfoEmpregador/v02_02_02")]
    public enum TInfoEmpregadorInfoOPInfoEnteUF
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

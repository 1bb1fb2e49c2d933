using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Dominio.Base.Atributos;

namespace Dominio.ProcessosAdministrativos.Versao_2_4.EntidadesDoeSocial
{
    /// <remarks/>
    [GeneratedCode("System.Xml", "4.6.1055.0"), Serializable(), XmlType(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtTabProcesso/v02_04_00")]
    public enum TDadosProcDadosProcJudUfVara
    {
        /// <remarks/>
        [ValorDoEnumerador("AC")]
        AC,

        /// <remarks/>
        [ValorDoEnumerador("AL")]
        AL,

        /// <remarks/>
        [ValorDoEnumerador("AP")]
        AP,

        /// <remarks/>
        [ValorDoEnumerador("AM")]
        AM,

        /// <remarks/>
        [ValorDoEnumerador("BA")]
        BA,

        /// <remarks/>
        [ValorDoEnumerador("CE")]
        CE,

        /// <remarks/>
        [ValorDoEnumerador("DF")]
        DF,

        /// <remarks/>
        [ValorDoEnumerador("ES")]
        ES,

        /// <remarks/>
        [ValorDoEnumerador("GO")]
        GO,

        /// <remarks/>
        [ValorDoEnumerador("MA")]
        MA,

        /// <remarks/>
        [ValorDoEnumerador("MT")]
        MT,

        /// <remarks/>
        [ValorDoEnumerador("MS")]
        MS,

        /// <remarks/>
        [ValorDoEnumerador("MG")]
        MG,

        /// <remarks/>
        [ValorDoEnumerador("PA")]
        PA,

        /// <remarks/>
        [ValorDoEnumerador("PB")]
        PB,

        /// <remarks/>
        [ValorDoEnumerador("PR")]
        PR,

        /// <remarks/>
        [ValorDoEnumerador("PE")]
        PE,

        /// <remarks/>
        [ValorDoEnumerador("PI")]
        PI,

        /// <remarks/>
        [ValorDoEnumerador("RJ")]
        RJ,

        /// <remarks/>
        [ValorDoEnumerador("RN")]
        RN,

        /// <remarks/>
        [ValorDoEnumerador("RS")]
        RS,

        /// <remarks/>
        [ValorDoEnumerador("RO")]
        RO,

        /// <remarks/>
        [ValorDoEnumerador("RR")]
        RR,

        /// <remarks/>
        [ValorDoEnumerador("SC")]
        SC,

        /// <remarks/>
        [ValorDoEnumerador("SP")]
        SP,

        /// <remarks/>
        [ValorDoEnumerador("SE")]
        SE,

        /// <remarks/>
        [ValorDoEnumerador("TO")]
        TO
    }
}

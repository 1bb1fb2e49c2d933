namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.EntidadesDoeSocial
{
    using Dominio.Base.Atributos;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.esocial.gov.br/schema/evt/evtCadInicial/v02_02_02")]
    public enum TCtpsUfCtps
    {
        [ValorDoEnumerador("AC")]
        AC,

        [ValorDoEnumerador("AL")]
        AL,

        [ValorDoEnumerador("AP")]
        AP,

        [ValorDoEnumerador("AM")]
        AM,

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

        [ValorDoEnumerador("MT")]
        MT,

        [ValorDoEnumerador("MS")]
        MS,

        [ValorDoEnumerador("MG")]
        MG,

        [ValorDoEnumerador("PA")]
        PA,

        [ValorDoEnumerador("PB")]
        PB,

        [ValorDoEnumerador("PR")]
        PR,

        [ValorDoEnumerador("PE")]
        PE,

        [ValorDoEnumerador("PI")]
        PI,

        [ValorDoEnumerador("RJ")]
        RJ,

        [ValorDoEnumerador("RN")]
        RN,

        [ValorDoEnumerador("RS")]
        RS,

        [ValorDoEnumerador("RO")]
        RO,

        [ValorDoEnumerador("RR")]
        RR,

        [ValorDoEnumerador("SC")]
        SC,

        [ValorDoEnumerador("SP")]
        SP,

        [ValorDoEnumerador("SE")]
        SE,

        [ValorDoEnumerador("TO")]
        TO,
    }
}

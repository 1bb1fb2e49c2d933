/*
 * Enumerations shared across the domain: database kind, event blocking, event groups, submission
 * and processing response codes, lot and event status, reception environment, event type,
 * inscription, occurrence and operation kinds. Most members carry a ValorDoEnumerador attribute
 * holding the external code, and that code often differs from the member's numeric value. Event
 * types also carry a GrupoDeEvento attribute that points to an EnumeradorDeGrupoDeEventos member.
 * Casting a member to int therefore does not, in general, give its code.
 */
using Dominio.Base.Atributos;
using System.ComponentModel;

namespace Dominio.Base.TiposComplexos
{
    #region Enumeradores

    /// <summary>
    /// This is the only enum here without ValorDoEnumerador attributes, so its numeric values are
    /// its identifiers. It is the type of IServicoDeDados.TipoBancoDeDados, and Incompativel sits
    /// at 99, apart from the 1 to 3 range.
    /// </summary>
    public enum EnumeradorDeBancoDeDados
    {
        Firebird = 1,
        Oracle = 2,
        SQLServer = 3,
        Incompativel = 99
    }

    /// <summary>
    /// Codes match the numeric values 1 and 2, and there is no member at 0, so
    /// default(EnumeradorDeBloqueioEventoeSocial) equals no named member.
    /// </summary>
    public enum EnumeradorDeBloqueioEventoeSocial
    {
        [ValorDoEnumerador("1")]
        Desbloqueado = 1,

        [ValorDoEnumerador("2")]
        Bloqueado = 2
    }

    /// <summary>
    /// Numeric values start at 0 and codes start at "1", so Periodicos is 2 as an int but has code
    /// "3". The GrupoDeEvento attributes below refer to these members.
    /// </summary>
    public enum EnumeradorDeGrupoDeEventos
    {
        [ValorDoEnumerador("1")]
        IniciaisETabelas = 0,

        [ValorDoEnumerador("2")]
        NaoPeriodicos = 1,

        [ValorDoEnumerador("3")]
        Periodicos = 2
    }

    /// <summary>
    /// Arguments here are integers, while the other enums pass strings. Members 0 and 1 carry 201
    /// and 202, and the rest carry 301 and then 401 to 405.
    /// </summary>
    public enum EnumeradorDeRespostaEnvioDoLote
    {
        #region Retorno de Sucesso

        [ValorDoEnumerador(201)]
        LoteRecebidoComSucesso = 0,

        [ValorDoEnumerador(202)]
        LoteRecebidoComAdvertencias = 1,

        #endregion

        #region Retorno de Erro

        [ValorDoEnumerador(301)]
        ErroServidoreSocial = 2,

        [ValorDoEnumerador(401)]
        LoteIncorretoErroPreenchimento = 3,

        [ValorDoEnumerador(402)]
        LoteIncorretoSchemaInvalido = 4,

        [ValorDoEnumerador(403)]
        LoteIncorretoVersaoSchemaNaoPermitido = 5,

        [ValorDoEnumerador(404)]
        LoteIncorretoErroCertificado = 6,

        [ValorDoEnumerador(405)]
        LoteIncorretoLoteNuloOuVazio = 7,

        #endregion
    }

    /// <summary>
    /// Numeric values are positions, not codes, so EventoNaoPertenceGrupoLote is 8 as an int with
    /// code "406". It adds "405" and "406" after the certificate code "404".
    /// </summary>
    public enum EnumeradorDeRespostaProcessamentoDoEvento
    {
        #region Retorno de Sucesso

        [ValorDoEnumerador("201")]
        Sucesso = 0,

        [ValorDoEnumerador("202")]
        SucessoComAdvertencia = 1,

        #endregion

        #region Retorno de Erro

        [ValorDoEnumerador("301")]
        ErroServidor = 2,

        [ValorDoEnumerador("401")]
        ErroConteudoEvento = 3,

        [ValorDoEnumerador("402")]
        SchemaInvalido = 4,

        [ValorDoEnumerador("403")]
        LeiauteInvalido = 5,

        [ValorDoEnumerador("404")]
        ErroCertificadoDigital = 6,

        [ValorDoEnumerador("405")]
        ErroAssinatura = 7,

        [ValorDoEnumerador("406")]
        EventoNaoPertenceGrupoLote = 8

        #endregion
    }

    /// <summary>
    /// The extra "101" member shifts later numeric values by one compared with the submission enum.
    /// ErroServidoreSocial is 3 here but 2 there, though both carry code 301. Codes 501 to 505
    /// cover a malformed consultation request, not the lot itself.
    /// </summary>
    public enum EnumeradorDeRespostaProcessamentoDoLote
    {
        #region Retorno de Sucesso

        [ValorDoEnumerador("101")]
        LoteAguardandoProcessamento = 0,

        [ValorDoEnumerador("201")]
        LoteProcessadoComSucesso = 1,

        [ValorDoEnumerador("202")]
        LoteProcessadoComAdvertencias = 2,

        #endregion

        #region Retorno de Erro

        [ValorDoEnumerador("301")]
        ErroServidoreSocial = 3,

        [ValorDoEnumerador("401")]
        LoteIncorretoErroPreenchimento = 4,

        [ValorDoEnumerador("402")]
        LoteIncorretoSchemaInvalido = 5,

        [ValorDoEnumerador("403")]
        LoteIncorretoVersaoSchemaNaoPermitida = 6,

        [ValorDoEnumerador("404")]
        LoteIncorretoErroCertificado = 7,

        [ValorDoEnumerador("405")]
        LoteIncorretoLoteNuloOuVazio = 8,

        [ValorDoEnumerador("501")]
        SolicitacaoDeConsultaIncorretaErroPreenchimento = 9,

        [ValorDoEnumerador("502")]
        SolicitacaoDeConsultaIncorretaSchemaInvalido = 10,

        [ValorDoEnumerador("503")]
        SolicitacaoDeConsultaIncorretaVersaoSchemaNaoPermitida = 11,

        [ValorDoEnumerador("504")]
        SolicitacaoDeConsultaIncorretaErroCertificado = 12,

        [ValorDoEnumerador("505")]
        SolicitacaoDeConsultaIncorretaConsultaNulaOuVazia = 13

        #endregion
    }

    /// <summary>
    /// EmProcessamento is 0 with code "1", and Processado is 1 with code "2".
    /// </summary>
    public enum EnumeradorDeSituacaoDoLote
    {
        [ValorDoEnumerador("1")]
        EmProcessamento = 0,

        [ValorDoEnumerador("2")]
        Processado = 1
    }

    /// <summary>
    /// The same off-by-one pattern as above: Aceito is 0 with code "1".
    /// </summary>
    public enum EnumeradorDeSituacaoProcessamentoeSocial
    {
        [ValorDoEnumerador("1")]
        Aceito = 0,

        [ValorDoEnumerador("2")]
        Rejeitado = 1
    }

    /// <summary>
    /// Codes are zero-padded two-digit strings, so "01" and "1" differ in a string match. NaoEnviar
    /// breaks the run with "99" while its numeric value is 7.
    /// </summary>
    public enum EnumeradorDeSituacaoeSocial
    {
        [ValorDoEnumerador("01")]
        AguardandoAutorizacao = 0,

        [ValorDoEnumerador("02")]
        TransmissaoAutorizada = 1,

        [ValorDoEnumerador("03")]
        Transmitido = 2,

        [ValorDoEnumerador("04")]
        InconsistenciaInformacoes = 3,

        [ValorDoEnumerador("05")]
        InconsistenciaGeracaoXml = 4,

        [ValorDoEnumerador("06")]
        Erro = 5,

        [ValorDoEnumerador("07")]
        Advertencia = 6,

        [ValorDoEnumerador("99")]
        NaoEnviar = 7
    }

    /// <summary>
    /// Values 0 to 2 map to codes "1" to "3", so ProducaoRestritaComDadosFicticios is 2 as an int
    /// and "3" as a code.
    /// </summary>
    public enum EnumeradorDeTipoDeAmbienteDeRecepcao
    {
        [ValorDoEnumerador("1")]
        Producao = 0,

        [ValorDoEnumerador("2")]
        ProducaoRestritaComDadosReais = 1,

        [ValorDoEnumerador("3")]
        ProducaoRestritaComDadosFicticios = 2
    }

    public enum EnumeradorDeTipoDeEventoeSocial
    {
        /// <summary>
        /// This is the 0 default and the only member with no GrupoDeEvento attribute.
        /// </summary>
        [ValorDoEnumerador("")]
        EventoIndefinido = 0,

        #region Eventos de Tabelas

        [ValorDoEnumerador("S-1000"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.IniciaisETabelas)]
        EventoDeTabelaDeInformacoesDoEmpregador = 1,

        [ValorDoEnumerador("S-1005"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.IniciaisETabelas)]
        EventoDeTabelaDeEstabelecimento = 2,

        [ValorDoEnumerador("S-1010"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.IniciaisETabelas)]
        EventoDeTabelaDeRubrica = 3,

        [ValorDoEnumerador("S-1020"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.IniciaisETabelas)]
        EventoDeTabelaDeLotacoesTributarias = 4,

        [ValorDoEnumerador("S-1030"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.IniciaisETabelas)]
        EventoDeTabelaDeCargos = 5,

        [ValorDoEnumerador("S-1035"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.IniciaisETabelas)]
        EventoDeTabelaDeCarreirasPublicas = 6,

        [ValorDoEnumerador("S-1040"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.IniciaisETabelas)]
        EventoDeTabelaDeFuncoes = 7,

        [ValorDoEnumerador("S-1050"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.IniciaisETabelas)]
        EventoDeTabelaDeHorarios = 8,

        [ValorDoEnumerador("S-1070"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.IniciaisETabelas)]
        EventoDeTabelaDeProcessosAdministrativos = 9,

        #endregion

        #region Eventos periódicos da folha

        /// <summary>
        /// Only these two members are tagged Periodicos.
        /// </summary>
        [ValorDoEnumerador("S-1200"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.Periodicos)]
        EventoDeRemuneracaoDeTrabalhador = 10,

        [ValorDoEnumerador("S-1202"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.Periodicos)]
        EventoDeRemuneracaoDeServidor = 11,

        #endregion

        #region Eventos Não periódicos

        [ValorDoEnumerador("S-2100"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.NaoPeriodicos)]
        EventoDeCadastramentoInicialDoVinculo = 12,

        [ValorDoEnumerador("S-2190"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.NaoPeriodicos)]
        EventoDeAdmissaoTrabalhadorRegistroPreliminar = 13,

        [ValorDoEnumerador("S-2200"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.NaoPeriodicos)]
        EventoDeAdmissaoIngressoDeTrabalhador = 14,

        [ValorDoEnumerador("S-2230"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.NaoPeriodicos)]
        EventoDeAfastamentoTemporario = 15,

        [ValorDoEnumerador("S-2299"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.NaoPeriodicos)]
        EventoDeDesligamento = 16,

        [ValorDoEnumerador("S-2300"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.NaoPeriodicos)]
        EventoDeTrabalhadorSemVinculoInicio = 17,

        [ValorDoEnumerador("S-2399"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.NaoPeriodicos)]
        EventoDeTrabalhadorSemVinculoTermino = 18,

        #endregion

        #region Eventos de Controle

        /// <summary>
        /// The exclusion event sits in its own region but is tagged NaoPeriodicos, so grouping by
        /// attribute places it with the S-2xxx events.
        /// </summary>
        [ValorDoEnumerador("S-3000"), GrupoDeEvento(EnumeradorDeGrupoDeEventos.NaoPeriodicos)]
        EventoDeExclusao = 19

        #endregion
    }

    /// <summary>
    /// CNPJ is 0 with code "1", and CPF is 1 with code "2".
    /// </summary>
    public enum EnumeradorDeTipoDeInscricao
    {
        [ValorDoEnumerador("1")]
        CNPJ = 0,

        [ValorDoEnumerador("2")]
        CPF = 1
    }

    /// <summary>
    /// Erro is 0 with code "1", and Advertencia is 1 with code "2".
    /// </summary>
    public enum EnumeradorDeTipoDeOcorrencia
    {
        [ValorDoEnumerador("1")]
        Erro = 0,

        [ValorDoEnumerador("2")]
        Advertencia = 1
    }

    /// <summary>
    /// Each member also carries a System.ComponentModel Description with the accented label, so
    /// display text can differ from the unaccented member name. Codes run from "01" to "06" against
    /// values 0 to 5.
    /// </summary>
    public enum EnumeradorDeTipoDeOperacaoeSocial
    {
        [ValorDoEnumerador("01"), Description("Inclusão")]
        Inclusao = 0,

        [ValorDoEnumerador("02"), Description("Alteração")]
        Alteracao = 1,

        [ValorDoEnumerador("03"), Description("Exclusão")]
        Exclusao = 2,

        [ValorDoEnumerador("04"), Description("Original")]
        Original = 3,

        [ValorDoEnumerador("05"), Description("Retificação")]
        Retificacao = 4,

        [ValorDoEnumerador("06"), Description("Cancelamento")]
        Cancelamento = 5
    }

    #endregion
}

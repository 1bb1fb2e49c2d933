/*
 * Flat entity for one initial worker-bond registration (S-2100): the same data as the admission
 * entity without the first-job indicator, plus the termination date. Dependants and schedule
 * entries are kept as child lists, created by the constructor.
 */
using System;
using System.Collections.Generic;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.CadastramentoInicialDoVinculo.Versao_2_2_02.Entidades
{
    /// <summary>
    /// Every coded value (sex, marital status, categories, indicators) is held as a plain string,
    /// so nothing in this class checks it against a code list: whatever a caller assigns is what
    /// the entity carries onward.
    /// </summary>
    public class EventoDeCadastramentoInicialDoVinculo : Evento
    {
        public string CPF { get; set; }
        public string PIS { get; set; }
        public string NomeCompleto { get; set; }
        public string Sexo { get; set; }
        public string RacaCoreSocial { get; set; }
        public string EstadoCivileSocial { get; set; }
        public string GrauInstrucaoeSocial { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an unset birth date reads as DateTime.MinValue rather than
        /// null; a null check cannot tell a missing date from a set one.
        /// </summary>
        public DateTime Nascimento { get; set; }
        /// <summary>
        /// Nullable, so a missing municipality code stays null; compare PaisNascimento and
        /// PaisNacionalidade below, which are plain int and read 0 when never assigned.
        /// </summary>
        public int? CodigoMunicipioIBGENascimento { get; set; }
        public string UFNascimento { get; set; }
        /// <summary>
        /// Plain int: a country left unset is indistinguishable from a country code of 0.
        /// </summary>
        public int PaisNascimento { get; set; }
        public int PaisNacionalidade { get; set; }
        public string NomeMaeCompleto { get; set; }
        public string Pai { get; set; }
        public string NroCartTrab { get; set; }
        public string SerieCartTrab { get; set; }
        public string UFCartTrab { get; set; }
        public string RegIdCivilNr { get; set; }
        public string RegIdCivilOE { get; set; }
        /// <summary>
        /// This date and the other document dates in this block are nullable, so null means the
        /// date was not supplied, apart from any value in the matching number field.
        /// </summary>
        public DateTime? RegIdCivilDE { get; set; }
        public string Identidade { get; set; }
        public string OrgaoEmissor { get; set; }
        public DateTime? DataIdentidade { get; set; }
        public string RegEstrangeiroNr { get; set; }
        public string RegEstrangeiroOE { get; set; }
        public DateTime? RegEstrangeiroDE { get; set; }
        public string RegistroConselho { get; set; }
        public string ConselhoClasse { get; set; }
        public DateTime? DataRegistro { get; set; }
        public string RegistroHabilitacao { get; set; }
        public DateTime? ExpedicaoHabilitacao { get; set; }
        public string UFHabilitacao { get; set; }
        public DateTime? ValidadeHabilitacao { get; set; }
        public string CategoriaHabilitacao { get; set; }
        public string TipoLogradouro { get; set; }
        public string DescricaoLogradouro { get; set; }
        public string NroLogradouro { get; set; }
        public string ComplementoLogradouro { get; set; }
        public string BairroLogradouro { get; set; }
        /// <summary>
        /// Kept as a string, so a postal code with a leading zero keeps all its digits; the
        /// workplace postal code further down is an int? and does not.
        /// </summary>
        public string CEPLogradouro { get; set; }
        public int? CodigoMunicipioIBGE { get; set; }
        public string UF { get; set; }
        public int? PaisResidencia { get; set; }
        public string Cidade { get; set; }
        public DateTime? DataChegadaBrasil { get; set; }
        public string ClasTrabEstrangeiro { get; set; }
        public string CasadoComBrasileiro { get; set; }
        public string FilhosBrasileiros { get; set; }
        public string DefMotoraeSocial { get; set; }
        public string DefVisualeSocial { get; set; }
        public string DefAuditivaeSocial { get; set; }
        public string DefMentaleSocial { get; set; }
        public string DefIntelectualeSocial { get; set; }
        public string BenefReabilitado { get; set; }
        public string CotaPessoaDefReab { get; set; }
        /// <summary>
        /// The constructor starts this as an empty list, so Add works at once. The setter still
        /// accepts null, and code that walks the list after a caller has replaced it must allow for
        /// that.
        /// </summary>
        public List<EventoDeCadastramentoInicialDoVinculoDependente> Dependentes { get; set; }
        public string AposentadoeSocial { get; set; }
        public string Telefone { get; set; }
        public string TelefoneCelular { get; set; }
        public string EMail { get; set; }
        public string EMailCorporativo { get; set; }
        public string MatriculaeSocial { get; set; }
        public string TipoRegimeTrab { get; set; }
        public string TipoRegimePrev { get; set; }
        public string NrReciboeSocialRetificacao { get; set; }
        public DateTime? DataAdmissao { get; set; }
        public string TipoAdmissao { get; set; }
        public string IndicativoAdmissao { get; set; }
        public string TipoRegimeJornada { get; set; }
        public string NaturezaAtividade { get; set; }
        public string MesDissidio { get; set; }
        public string InscricaoSindicalCategProf { get; set; }
        public string OptanteFGTSeSocial { get; set; }
        public DateTime? DataOpcaoFGTS { get; set; }
        public string MotivoContratTrabTemp { get; set; }
        public string FatoJustContrTrabTemp { get; set; }
        public string TipoInclContrTrabTemp { get; set; }
        public string TipoInscricaoTomadorServico { get; set; }
        public string InscricaoTomadorServico { get; set; }
        public string TipoInscrEstabTrabTemp { get; set; }
        public string InscricaoEstabTrabTemp { get; set; }
        public string CPFTrabSubstituido { get; set; }
        public string TipoInscrEmpregAprendiz { get; set; }
        public string InscricaoEmpregAprendiz { get; set; }
        public string EstatutarioIndProvim { get; set; }
        public string EstatutarioTipoProvim { get; set; }
        public DateTime? EstatutarioDataNomeacao { get; set; }
        public DateTime? EstatutarioDataPosse { get; set; }
        public DateTime? EstatutarioDataExercicio { get; set; }
        public string EstatutarioTipoPlano { get; set; }
        public string EstatutarioNrProcJud { get; set; }
        public string CargoeSocial { get; set; }
        public string FuncaoeSocial { get; set; }
        public string CategoriaTrabalhador { get; set; }
        public string CarreiraPublicaeSocial { get; set; }
        public DateTime? IngressoCarreiraPublica { get; set; }
        /// <summary>
        /// A non-nullable decimal: an unset salary reads as 0, the same as a salary of zero,
        /// whereas HorasSemanaiseSocial is nullable and can show absence.
        /// </summary>
        public decimal SalarioContratual { get; set; }
        public string TipoSalarioeSocial { get; set; }
        public string DescricaoSalarioVariavel { get; set; }
        public string TipoContratoeSocial { get; set; }
        public DateTime? DataTermino { get; set; }
        public string TipoInscricaoLocTrab { get; set; }
        public string InscricaoLocTrab { get; set; }
        public string TipoLogradouroLocTrabDom { get; set; }
        public string DescricaoLogradouroLocTrabDom { get; set; }
        public string NroLogradouroLocTrabDom { get; set; }
        public string ComplLogradouroLocTrabDom { get; set; }
        public string BairroLogradouroLocTrabDom { get; set; }
        /// <summary>
        /// Stored as an int?, so a postal code written with a leading zero, for example 01000000,
        /// is held as 1000000. The zero only comes back if whatever formats the value pads it to
        /// its full width. Null means no code was given.
        /// </summary>
        public int? CEPLogradouroLocTrabDom { get; set; }
        public int? CodigoMunicipioIBGELocTrabDom { get; set; }
        public string UFLocTrabDom { get; set; }
        /// <summary>
        /// Nullable decimal, so fractional weekly hours such as 44.5 are representable, and null
        /// stands apart from 0 hours.
        /// </summary>
        public decimal? HorasSemanaiseSocial { get; set; }
        public string TipoJornadaeSocial { get; set; }
        public string DescricaoTipoJornada { get; set; }
        public string RegimeTempoParcial { get; set; }
        /// <summary>
        /// Like Dependentes, this list starts empty from the constructor and each entry pairs one
        /// day type with one schedule, but the public setter lets a caller put null in its place.
        /// </summary>
        public List<EventoDeCadastramentoInicialDoVinculoHorario> Horarios { get; set; }
        public string InscricaoSindicaleSocial { get; set; }
        public string NrProcMenoreseSocial { get; set; }
        public string InscricaoEmprAnter { get; set; }
        public string MatriculaEmprAnter { get; set; }
        public DateTime? DataAdmEmprAnter { get; set; }
        /// <summary>
        /// The leave start date and the dismissal date further down are nullable and independent of
        /// each other; nothing here requires one when the other is set.
        /// </summary>
        public DateTime? DataInicioAfastamento { get; set; }
        public string MotivoAfastamentoeSocial { get; set; }
        public DateTime? DataDesligamento { get; set; }

        /// <summary>
        /// Only the two child lists are initialised. Every string and nullable field starts as
        /// null, and the non-nullable date, int and decimal fields start at their defaults, so a
        /// freshly built entity carries no data beyond two empty collections.
        /// </summary>
        public EventoDeCadastramentoInicialDoVinculo()
        {
            this.Dependentes = new List<EventoDeCadastramentoInicialDoVinculoDependente>();
            this.Horarios = new List<EventoDeCadastramentoInicialDoVinculoHorario>();
        }
    }
}

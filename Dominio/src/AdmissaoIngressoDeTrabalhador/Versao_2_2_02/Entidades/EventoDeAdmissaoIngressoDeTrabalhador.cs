/*
 * Flat entity for one worker admission event: the shared event base plus personal, document,
 * address, disability, contact, contract, workplace, schedule, leave and prior-employer data.
 * Dependants and schedule entries are kept as child lists. The admission service fetches, edits
 * and maps it to the XML event type through its repository. The class itself checks nothing, so
 * every format and range rule lives outside it.
 */
using System;
using System.Collections.Generic;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Entidades
{
    public class EventoDeAdmissaoIngressoDeTrabalhador : Evento
    {
        /// <summary>
        /// CPF and PIS are strings, so leading zeros and any punctuation are kept exactly as given.
        /// Nothing here strips formatting or checks digits.
        /// </summary>
        public string CPF { get; set; }
        public string PIS { get; set; }
        public string NomeCompleto { get; set; }
        public string Sexo { get; set; }
        public string RacaCoreSocial { get; set; }
        public string EstadoCivileSocial { get; set; }
        public string GrauInstrucaoeSocial { get; set; }
        public string IndicPrimeiroEmprego { get; set; }
        /// <summary>
        /// The only non-nullable date in this class, so an unset birth date reads as
        /// DateTime.MinValue (0001-01-01) rather than null. Every other date here stays null until
        /// set.
        /// </summary>
        public DateTime Nascimento { get; set; }
        public int? CodigoMunicipioIBGENascimento { get; set; }
        public string UFNascimento { get; set; }
        /// <summary>
        /// Plain int, so an unset country of birth reads as 0, and the same holds for
        /// PaisNacionalidade. PaisResidencia below is nullable and stays null instead.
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
        /// The civil-registry, foreign-registry and identity issue dates are all nullable, so each
        /// document group can be left wholly unset.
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
        /// Never null on a new instance, because the constructor fills it. A worker without
        /// dependants has an empty list.
        /// </summary>
        public List<EventoDeAdmissaoIngressoDeTrabalhadorDependente> Dependentes { get; set; }
        public string AposentadoeSocial { get; set; }
        public string Telefone { get; set; }
        public string TelefoneCelular { get; set; }
        public string EMail { get; set; }
        public string EMailCorporativo { get; set; }
        public string MatriculaeSocial { get; set; }
        public string TipoRegimeTrab { get; set; }
        public string TipoRegimePrev { get; set; }
        public string NrReciboeSocialRetificacao { get; set; }
        /// <summary>
        /// Nullable here, so null can mean no admission date was set. The preliminary-registration
        /// entity holds its DataAdmissao as a non-nullable DateTime and cannot express that.
        /// </summary>
        public DateTime? DataAdmissao { get; set; }
        public string TipoAdmissao { get; set; }
        public string IndicativoAdmissao { get; set; }
        public string TipoRegimeJornada { get; set; }
        public string NaturezaAtividade { get; set; }
        public string MesDissidio { get; set; }
        public string InscricaoSindicalCategProf { get; set; }
        public string OptanteFGTSeSocial { get; set; }
        /// <summary>
        /// Nullable and independent of OptanteFGTSeSocial: nothing in this class ties the date to
        /// the option value.
        /// </summary>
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
        /// Not nullable, so a missing salary reads as 0. HorasSemanaiseSocial is decimal? and stays
        /// null when no weekly hours are given.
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
        /// Held as int? rather than a string like CEPLogradouro, so leading zeros are lost. For
        /// example, 01234567 is held as 1234567 and needs padding back to eight digits wherever the
        /// text form is required.
        /// </summary>
        public int? CEPLogradouroLocTrabDom { get; set; }
        public int? CodigoMunicipioIBGELocTrabDom { get; set; }
        public string UFLocTrabDom { get; set; }
        public decimal? HorasSemanaiseSocial { get; set; }
        public string TipoJornadaeSocial { get; set; }
        public string DescricaoTipoJornada { get; set; }
        public string RegimeTempoParcial { get; set; }
        /// <summary>
        /// Like Dependentes, this list is created empty by the constructor. Entries keep the order
        /// in which callers add them.
        /// </summary>
        public List<EventoDeAdmissaoIngressoDeTrabalhadorHorario> Horarios { get; set; }
        public string InscricaoSindicaleSocial { get; set; }
        public string NrProcMenoreseSocial { get; set; }
        public string InscricaoEmprAnter { get; set; }
        public string MatriculaEmprAnter { get; set; }
        public DateTime? DataAdmEmprAnter { get; set; }
        /// <summary>
        /// Nullable here, whereas the XML leave layout's dtIniAfast is a non-nullable date, so a
        /// null start cannot be copied into it as is.
        /// </summary>
        public DateTime? DataInicioAfastamento { get; set; }
        public string MotivoAfastamentoeSocial { get; set; }

        /// <summary>
        /// Creates both child lists, so a freshly built event can take dependants and schedule
        /// entries through Add with no null check. Assigning null to either property later undoes
        /// this.
        /// </summary>
        public EventoDeAdmissaoIngressoDeTrabalhador()
        {
            this.Dependentes = new List<EventoDeAdmissaoIngressoDeTrabalhadorDependente>();
            this.Horarios = new List<EventoDeAdmissaoIngressoDeTrabalhadorHorario>();
        }
    }
}

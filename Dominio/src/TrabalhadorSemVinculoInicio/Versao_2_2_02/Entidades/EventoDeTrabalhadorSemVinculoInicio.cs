/*
 * Holds the data of one worker start event as flat, settable properties: personal data and
 * documents, address at home or abroad, disability flags, dependents, contact, category and start
 * date, and complementary data for a cedent employer, traineeship and supervisor. It extends
 * Evento and has no validation of its own. The only behavior is the constructor, which gives every
 * new instance an empty dependents list.
 */
using System;
using System.Collections.Generic;
using Dominio.Base.Eventos.Entidades;

namespace Dominio.TrabalhadorSemVinculoInicio.Versao_2_2_02.Entidades
{
    public class EventoDeTrabalhadorSemVinculoInicio : Evento
    {
        #region Propriedades

        public string NrReciboeSocialRetificacao { get; set; }

        //Trabalhador sem Vínculo
        public string CPF { get; set; }

        public string PIS { get; set; }

        public string NomeCompleto { get; set; }

        public string Sexo { get; set; }

        public string RacaCoreSocial { get; set; }

        public string EstadoCivileSocial { get; set; }

        public string GrauInstrucaoeSocial { get; set; }

        /// <summary>
        /// Not nullable, so a birth date that was never set reads as DateTime.MinValue instead of
        /// showing as absent.
        /// </summary>
        public DateTime Nascimento { get; set; }

        /// <summary>
        /// Nullable, so null stands for a municipality that was not given; the birth country fields
        /// below are plain ints and read as 0 when unset.
        /// </summary>
        public int? CodigoMunicipioIBGENascimento { get; set; }

        public string UFNascimento { get; set; }

        /// <summary>
        /// A plain int, so an unset country cannot be told apart from the value 0.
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
        /// Document issue dates are nullable, so a document number can be stored while its date
        /// stays null.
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
        //Trabalhador sem Vínculo

        //Endereço e Endereço Exterior
        public string TipoLogradouro { get; set; }

        public string DescricaoLogradouro { get; set; }

        public string NroLogradouro { get; set; }

        public string ComplementoLogradouro { get; set; }

        public string BairroLogradouro { get; set; }

        /// <summary>
        /// Stored as a number, so leading zeros are lost; a code such as 01001000 is kept as
        /// 1001000 and must be padded again wherever the text form is needed.
        /// </summary>
        public int? CEPLogradouro { get; set; }

        public int? CodigoMunicipioIBGE { get; set; }

        public string UF { get; set; }

        /// <summary>
        /// Unlike PaisNascimento this is nullable, so an address with no country of residence stays
        /// null instead of 0.
        /// </summary>
        public int? PaisResidencia { get; set; }

        public string Cidade { get; set; }

        public DateTime? DataChegadaBrasil { get; set; }
        //Endereço e Endereço Exterior

        public string ClasTrabEstrangeiro { get; set; }

        public string CasadoComBrasileiro { get; set; }

        public string FilhosBrasileiros { get; set; }

        /// <summary>
        /// The disability and rehabilitation answers are free strings, so the type itself does not
        /// limit which values they can hold.
        /// </summary>
        public string DefMotoraeSocial { get; set; }
        public string DefVisualeSocial { get; set; }
        public string DefAuditivaeSocial { get; set; }
        public string DefMentaleSocial { get; set; }
        public string DefIntelectualeSocial { get; set; }
        public string BenefReabilitado { get; set; }

        /// <summary>
        /// Set to an empty list by the constructor, so a new instance never starts with null here
        /// and no dependents means an empty list; the public setter can still put null in its
        /// place.
        /// </summary>
        public List<EventoDeTrabalhadorSemVinculoInicioDependente> Dependentes { get; set; }

        //Contato
        public string Telefone { get; set; }

        public string TelefoneCelular { get; set; }

        public string EMail { get; set; }

        public string EmailCorporativo { get; set; }
        //Contato

        //infoTSVInicio
        public string CategoriaTrabalhador { get; set; }

        /// <summary>
        /// Not nullable, so an unset start date reads as DateTime.MinValue.
        /// </summary>
        public DateTime DataAdmissao { get; set; }

        public string NaturezaAtividade { get; set; }
        //infoTSVInicio

        //InfoComplementarInicioTSV
        public string CargoeSocial { get; set; }

        public string FuncaoeSocial { get; set; }

        /// <summary>
        /// Nullable, so null means no salary was given, which is different from a salary of 0.
        /// </summary>
        public decimal? SalarioContratual { get; set; }

        public string TipoSalarioeSocial { get; set; }

        public string DescricaoSalarioVariavel { get; set; }

        public string OptanteFGTSeSocial { get; set; }

        public DateTime? DataOpcaoFGTS { get; set; }

        public string CategTrabEmprOrigem { get; set; }

        public string InscricaoEmprOrigem { get; set; }

        public DateTime? DataAdmEmprOrigem { get; set; }

        public string MatriculaEmprOrigem { get; set; }

        public string CategTrabEmprCed { get; set; }

        public string InscricaoEmprCed { get; set; }

        public string MatriculaEmprCed { get; set; }

        public DateTime? DataAdmEmprCed { get; set; }

        public string TipoRegimeTrabCed { get; set; }

        public string TipoRegimePrevCed { get; set; }

        public string OpcaoOnusTrabCed { get; set; }

        public string NaturezaEstagio { get; set; }

        public string NivelEstagio { get; set; }

        public string AreaAtuacaoEstagiario { get; set; }

        public string NrApoliceSeguroEstag { get; set; }

        /// <summary>
        /// Nullable like the salary, so null means the grant value is absent, not 0.
        /// </summary>
        public decimal? ValorBolsaEstagiario { get; set; }

        public DateTime? DataTerminoEstagio { get; set; }

        public string InscricaoInstEnsino { get; set; }

        public string RazaoSocialInstEnsino { get; set; }

        public string DescLogradInstEnsino { get; set; }

        public string NroLogradInstEnsino { get; set; }

        public string BairroInstEnsino { get; set; }

        /// <summary>
        /// Numeric like CEPLogradouro, so the teaching institution's postal code also loses its
        /// leading zeros.
        /// </summary>
        public int? CEPInstEnsino { get; set; }

        public int? CodMunicipInstEnsino { get; set; }

        public string UFInstEnsino { get; set; }

        public string InscricaoAgIntegr { get; set; }

        public string RazaoSocialAgIntegr { get; set; }

        public string DescLogradAgIntegr { get; set; }

        public string NroLogradAgIntegr { get; set; }

        public string BairroAgIntegr { get; set; }

        public int? CEPAgIntegr { get; set; }

        public int? CodMunicipAgIntegr { get; set; }

        public string UFAgIntegr { get; set; }

        public string SupervisorEstagio { get; set; }

        public string CPFSupervisorEstagio { get; set; }
        //InfoComplementarInicioTSV
        #endregion

        #region Construtores

        public EventoDeTrabalhadorSemVinculoInicio()
        {
            // Creating the list here lets callers add dependents to a new event without first
            // checking for null.
            Dependentes = new List<EventoDeTrabalhadorSemVinculoInicioDependente>();
        }

        #endregion
    }
}

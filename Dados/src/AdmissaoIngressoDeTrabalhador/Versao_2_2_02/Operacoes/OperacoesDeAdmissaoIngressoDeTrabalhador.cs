/*
 * Holds the SQL text and table name used to read an S-2200 worker admission event, as read-only
 * constants with no behaviour of their own. Consulta fetches the main row from
 * RHeSocialEventos2200. ConsultaDeDependentes and ConsultaDeHorarios fetch the child rows kept in
 * the Dependente and Horarios tables. Every query takes one named parameter, :EventoeSocial, so a
 * caller must bind a value under the name EventoeSocial before running any of them; the S-2399
 * repository in this program binds its own constants the same way. None of the queries has an
 * Order By, so the database decides the order in which the child rows come back.
 */
namespace Dados.AdmissaoIngressoDeTrabalhador.Versao_2_2_02.Operacoes
{
    /// <summary>
    /// Because the class is static, the strings are compile-time constants that can be referenced
    /// without an instance. Tabela repeats the table named in the From clause of Consulta, so
    /// renaming the table means changing both together. The child queries return no ordering or key
    /// column beyond the event filter. As a result, dependants and schedule entries come back only
    /// as a flat list per event, and these columns alone give no way to tie one child row to
    /// another. Renaming a selected column changes the name under which its value appears in the
    /// result rows.
    /// </summary>
    public static class OperacoesDeAdmissaoIngressoDeTrabalhador
    {
        /// <summary>
        /// Nome da tabela
        /// </summary>
        public const string Tabela = "RHeSocialEventos2200";

        /// <summary>
        /// Consulta do evento
        /// </summary>
        public const string Consulta = @"
            Select
                NrReciboeSocialRetificacao,
                CPF,
                PIS,
                NomeCompleto,
                Sexo,
                RacaCoreSocial,
                EstadoCivileSocial,
                GrauInstrucaoeSocial,
                IndicPrimeiroEmprego,
                Nascimento,
                CodigoMunicipioIBGENascimento,
                UFNascimento,
                PaisNascimento,
                PaisNacionalidade,
                NomeMaeCompleto,
                Pai,
                NroCartTrab,
                SerieCartTrab,
                UFCartTrab,
                RegIdCivilNr,
                RegIdCivilOE,
                RegIdCivilDE,
                Identidade,
                OrgaoEmissor,
                DataIdentidade,
                RegEstrangeiroNr,
                RegEstrangeiroOE,
                RegEstrangeiroDE,
                RegistroConselho,
                ConselhoClasse,
                DataRegistro,
                RegistroHabilitacao,
                ExpedicaoHabilitacao,
                UFHabilitacao,
                ValidadeHabilitacao,
                CategoriaHabilitacao,
                TipoLogradouro,
                DescricaoLogradouro,
                NroLogradouro,
                ComplementoLogradouro,
                BairroLogradouro,
                CEPLogradouro,
                CodigoMunicipioIBGE,
                UF,
                PaisResidencia,
                Cidade,
                DataChegadaBrasil,
                ClasTrabEstrangeiro,
                CasadoComBrasileiro,
                FilhosBrasileiros,
                DefMotoraeSocial,
                DefVisualeSocial,
                DefAuditivaeSocial,
                DefMentaleSocial,
                DefIntelectualeSocial,
                BenefReabilitado,
                CotaPessoaDefReab,
                AposentadoeSocial,
                Telefone,
                TelefoneCelular,
                EMail,
                EMailCorporativo,
                MatriculaeSocial,
                TipoRegimeTrab,
                TipoRegimePrev,
                NrReciboeSocialRetificacao,
                DataAdmissao,
                TipoAdmissao,
                IndicativoAdmissao,
                TipoRegimeJornada,
                NaturezaAtividade,
                MesDissidio,
                InscricaoSindicalCategProf,
                OptanteFGTSeSocial,
                DataOpcaoFGTS,
                MotivoContratTrabTemp,
                FatoJustContrTrabTemp,
                TipoInclContrTrabTemp,
                TipoInscricaoTomadorServico,
                InscricaoTomadorServico,
                TipoInscrEstabTrabTemp,
                InscricaoEstabTrabTemp,               
                CPFTrabSubstituido, 
                TipoInscrEmpregAprendiz,
                InscricaoEmpregAprendiz,
                EstatutarioIndProvim,
                EstatutarioTipoProvim,
                EstatutarioDataNomeacao,
                EstatutarioDataPosse,
                EstatutarioDataExercicio,
                EstatutarioTipoPlano,
                EstatutarioNrProcJud,
                CargoeSocial,
                FuncaoeSocial,
                CategoriaTrabalhador,
                CarreiraPublicaeSocial,
                IngressoCarreiraPublica,
                SalarioContratual,
                TipoSalarioeSocial,
                DescricaoSalarioVariavel,
                TipoContratoeSocial,
                DataTermino,
                TipoInscricaoLocTrab,
                InscricaoLocTrab,
                TipoLogradouroLocTrabDom,
                DescricaoLogradouroLocTrabDom,
                NroLogradouroLocTrabDom,
                ComplLogradouroLocTrabDom,
                BairroLogradouroLocTrabDom,
                CEPLogradouroLocTrabDom,
                CodigoMunicipioIBGELocTrabDom,
                UFLocTrabDom,
                HorasSemanaiseSocial,
                TipoJornadaeSocial,
                DescricaoTipoJornada,
                RegimeTempoParcial,                
                InscricaoSindicaleSocial,
                NrProcMenoreseSocial,
                InscricaoEmprAnter,
                MatriculaEmprAnter,
                DataAdmEmprAnter,
                DataInicioAfastamento,
                MotivoAfastamentoeSocial                
            From
                RHeSocialEventos2200
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Consulta de Dependentes
        /// </summary>
        public const string ConsultaDeDependentes = @"
            Select
                TipoDependenteeSocial,
                Nome,
                Nascimento,
                CPF,
                DependenteIRF,
                SalFamilia,
                DepPlanoPrivadoSaude,
                DepIncapazParaTrab
            From
                RHeSocialEventos2200Dependente
            Where
                EventoeSocial = :EventoeSocial
        ";

        /// <summary>
        /// Consulta de Horarios
        /// </summary>
        public const string ConsultaDeHorarios = @"
            Select
                TipoDiaeSocial,
                HorarioeSocial
            From
                RHeSocialEventos2200Horarios
            Where
                EventoeSocial = :EventoeSocial
        ";
    }
}

/*
 * Reads, updates and converts employer information events stored in RheSocialEventos1000.
 * ObterPorId copies every employer column of one row onto the entity the base repository returns,
 * and Editar updates that table after the base edit. MapearEventoParaEventoDoeSocial builds
 * evtInfoEmpregador with shared identification data. By operation type, it then stores an
 * inclusion, alteration or exclusion block in infoEmpregador.Item. Inclusion and alteration fill
 * the same registration data, with each optional group emitted only when a key text field is
 * non-empty. Alteration also adds a new validity period, while exclusion sends only the validity
 * window.
 */
using System;
using System.Collections.Generic;
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.Base.Extensoes;
using Dominio.Base.TiposComplexos;
using Dominio.InformacoesDoEmpregador.Versao_2_2_02.Entidades;
using Dominio.InformacoesDoEmpregador.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.InformacoesDoEmpregador.Versao_2_2_02.Repositorios;
using EventoDeInformacoesDoEmpregador = Dominio.InformacoesDoEmpregador.Versao_2_2_02.Entidades.EventoDeInformacoesDoEmpregador;

namespace Dados.InformacoesDoEmpregador.Versao_2_2_02.Repositorios
{
    /// <summary>
    /// Binds the generic event repository to the employer-information entity and its outgoing
    /// counterpart. ServicoDeDados, EditarCamposBase, the configuration and the shared-information
    /// service are inherited. Both overrides that touch storage call the base implementation before
    /// their own work.
    /// </summary>
    public class RepositorioDeInformacoesDoEmpregador : RepositorioDeEvento<EventoDeInformacoesDoEmpregador, EventoDoeSocialDeInformacoesDoEmpregador>, IRepositorioDeInformacoesDoEmpregador
    {
        #region Metodos

        /// <summary>
        /// Builds the inclusion block from an already loaded entity. The validity window, the
        /// registration data and the contact data are always set. The optional groups follow, each
        /// null unless its key field holds a non-empty string: exemption, public body,
        /// international organisation, software house and the two special situations. Called only
        /// from MapearEventoParaEventoDoeSocial for Inclusao.
        /// </summary>
        private eSocialEvtInfoEmpregadorInfoEmpregadorInclusao MapearEventoParaInclusao(EventoDeInformacoesDoEmpregador Evento)
        {
            // fimValid stays null when TerminoValidade has no value, so an open-ended period
            // carries only iniValid. The cooperative, construction, payroll-relief and
            // electronic-register indicators are converted from text to sbyte. The remaining
            // registration fields are copied as stored.
            var inclusao = new eSocialEvtInfoEmpregadorInfoEmpregadorInclusao
                                           {
                                               idePeriodo = new TIdePeriodo
                                                                {
                                                                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                                                                    fimValid = Evento.TerminoValidade == null ? null : Evento.TerminoValidade.FormatoAnoMes()
                                                                },
                                               infoCadastro = new TInfoEmpregador
                                                                  {
                                                                      nmRazao = Evento.NomeContribuinte,
                                                                      classTrib = Evento.ClassificTributaria,
                                                                      natJurid = Evento.NaturezaJuridicaeSocial,
                                                                      indCoop = Evento.IndicativoCooperativa.ConverterParaSByte(),
                                                                      indConstr = Evento.IndicativoConstrutora.ConverterParaSByte(),
                                                                      indDesFolha = Evento.IndicDesoneraFolha.ConverterParaSByte(),
                                                                      indOptRegEletron = Evento.IndicOpcRegEletron.ConverterParaSByte(),
                                                                      multTabRubricas = Evento.MultTabRubricas,
                                                                      indEntEd = Evento.IndicEntEducBenef,
                                                                      indEtt = Evento.IndicEmprTrabTemp,
                                                                      nrRegEtt = Evento.NrRegEmprTrabTemp
                                                                  }
                                           };

            #region dados de isenção

            // SiglaMinLeiIsencao controls the exemption data, and an empty or null value drops the
            // whole group. When it is filled, the issue and expiry dates are read with .Value,
            // which throws InvalidOperationException if either is empty; that failure reaches the
            // catch in MapearEventoParaEventoDoeSocial. The renewal-protocol and publication dates
            // are optional. GetValueOrDefault supplies the DateTime default, and the matching
            // Specified flag records whether a real date was present. The page number is converted
            // to text.
            inclusao.infoCadastro.dadosIsencao = string.IsNullOrEmpty(Evento.SiglaMinLeiIsencao) ? null :
                                                        new TInfoEmpregadorDadosIsencao
                                                            {
                                                                ideMinLei = Evento.SiglaMinLeiIsencao,
                                                                nrCertif = Evento.NroCertificadoIsencao,
                                                                dtEmisCertif = Evento.DtEmissaoCertIsencao.Value,
                                                                dtVencCertif = Evento.DtVenctoCertIsencao.Value,
                                                                nrProtRenov = Evento.NrProtRenovacaoCert,
                                                                dtProtRenov = Evento.DtProtRenovacaoCert.GetValueOrDefault(),
                                                                dtProtRenovSpecified = Evento.DtProtRenovacaoCert.HasValue,
                                                                dtDou = Evento.DtPublicacaoDOU.GetValueOrDefault(),
                                                                dtDouSpecified = Evento.DtPublicacaoDOU.HasValue,
                                                                pagDou = Evento.PaginaPublicacaoDOU.ConverterParaString()
                                                            };

            #endregion

            #region dados de contato 

            // Contact data is always attached, even when every contact field loaded from the row
            // is empty.
            inclusao.infoCadastro.contato = new TInfoEmpregadorContato
                                                        {
                                                            nmCtt = Evento.NomeContatoeSocial,
                                                            cpfCtt = Evento.CPFContatoeSocial,
                                                            foneFixo = Evento.FoneFixoContato,
                                                            foneCel = Evento.FoneCelularContato,
                                                            email = Evento.EmailContato
                                                        };

            #endregion

            #region dados da ops

            // NumeroSIAFI controls the public-body data. With it empty, infoOP is null and the
            // responsible-entity and entity fields are ignored. Inside infoOP, infoEFR and
            // infoEnte are decided independently, by EnteFederResponsavel and NomeEFR
            // respectively. For example, SIAFI set, EnteFederResponsavel empty and NomeEFR set
            // yields infoOP with only infoEnte. The state text is converted to the
            // TInfoEmpregadorInfoOPInfoEnteUF enumeration and the subteto indicator to sbyte.
            inclusao.infoCadastro.infoOP = string.IsNullOrEmpty(Evento.NumeroSIAFI) ? null :
                                                   new TInfoEmpregadorInfoOP
                                                       {
                                                           nrSiafi = Evento.NumeroSIAFI,
                                                           infoEFR = string.IsNullOrEmpty(Evento.EnteFederResponsavel) ? null :
                                                                     new TInfoEmpregadorInfoOPInfoEFR
                                                                         {
                                                                             ideEFR = Evento.EnteFederResponsavel,
                                                                             cnpjEFR = Evento.CNPJEFR
                                                                         },
                                                           infoEnte = string.IsNullOrEmpty(Evento.NomeEFR) ? null :
                                                                      new TInfoEmpregadorInfoOPInfoEnte
                                                                          {
                                                                              nmEnte = Evento.NomeEFR,
                                                                              uf = Evento.RPPSUFEF.ConverterParaEnumerador<TInfoEmpregadorInfoOPInfoEnteUF>(),
                                                                              codMunic = Evento.RPPSCodigoMunicipioEF,
                                                                              indRPPS = Evento.RPPSOrgaoPublico,
                                                                              subteto = Evento.RPPSPoderSubteto.ConverterParaSByte(),
                                                                              vrSubteto = Evento.RPPSValorSubteto
                                                                          }
                                                       };

            // The international-organisation group exists only when IndicAcordoInternac is
            // non-empty, and then holds that indicator converted to sbyte.
            inclusao.infoCadastro.infoOrgInternacional = string.IsNullOrEmpty(Evento.IndicAcordoInternac) ? null :
                                                      new TInfoEmpregadorInfoOrgInternacional()
                                                          {
                                                              indAcordoIsenMulta = Evento.IndicAcordoInternac.ConverterParaSByte()
                                                          };

            #endregion

            #region dados do software house

            // InscricaoSoftHouse controls the software-house data, which becomes a list with
            // exactly one entry. With the inscription empty, the list is null rather than empty.
            inclusao.infoCadastro.softwareHouse =
                string.IsNullOrEmpty(Evento.InscricaoSoftHouse) ? null :
                new List<TInfoEmpregadorSoftwareHouse>()
                    {
                        new TInfoEmpregadorSoftwareHouse()
                            {
                                // The stored inscription is sent as cnpjSoftHouse. Name, contact
                                // name, phone and e-mail are copied as stored.
                                cnpjSoftHouse = Evento.InscricaoSoftHouse,
                                nmRazao = Evento.NomeRazaoSoftHouse,
                                nmCont = Evento.NomeContatoSoftHouse,
                                telefone = Evento.TelefoneSoftHouse,
                                email = Evento.EmailSoftHouse
                            }
                    };

            #endregion

            #region dados dos indicadores

            // infoComplementares is always created, but each situation child is set only when its
            // indicator text is non-empty. Both children can therefore be null inside an existing
            // object, and each indicator is converted to sbyte when present.
            inclusao.infoCadastro.infoComplementares = new TInfoEmpregadorInfoComplementares
                                                                              {
                                                                                  situacaoPJ = string.IsNullOrEmpty(Evento.IndicSituacaoEspecial) ? null :
                                                                                               new TInfoEmpregadorInfoComplementaresSituacaoPJ()
                                                                                                   {
                                                                                                       indSitPJ = Evento.IndicSituacaoEspecial.ConverterParaSByte()
                                                                                                   },
                                                                                  situacaoPF = string.IsNullOrEmpty(Evento.IndicSitPessoaFisica) ? null :
                                                                                               new TInfoEmpregadorInfoComplementaresSituacaoPF()
                                                                                                   {
                                                                                                       indSitPF = Evento.IndicSitPessoaFisica.ConverterParaSByte()
                                                                                                   }
                                                                              };

            #endregion

            return inclusao;
        }

        /// <summary>
        /// Builds the alteration block with the same rules as MapearEventoParaInclusao for
        /// registration, exemption, contact, public-body, international and software-house data,
        /// and then adds the optional new validity period. Keeping the two operations consistent
        /// requires changing the shared groups in both methods.
        /// </summary>
        private eSocialEvtInfoEmpregadorInfoEmpregadorAlteracao MapearEventoParaAlteracao(EventoDeInformacoesDoEmpregador Evento)
        {
            // Here fimValid always comes from FormatoAnoMes applied to TerminoValidade, including
            // when it has no value, so that extension's result decides the end of the period being
            // altered. The registration indicators are converted to sbyte as in inclusion.
            var alteracao = new eSocialEvtInfoEmpregadorInfoEmpregadorAlteracao
            {
                idePeriodo = new TIdePeriodo
                {
                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                    fimValid = Evento.TerminoValidade.FormatoAnoMes()
                },
                infoCadastro = new TInfoEmpregador
                {
                    nmRazao = Evento.NomeContribuinte,
                    classTrib = Evento.ClassificTributaria,
                    natJurid = Evento.NaturezaJuridicaeSocial,
                    indCoop = Evento.IndicativoCooperativa.ConverterParaSByte(),
                    indConstr = Evento.IndicativoConstrutora.ConverterParaSByte(),
                    indDesFolha = Evento.IndicDesoneraFolha.ConverterParaSByte(),
                    indOptRegEletron = Evento.IndicOpcRegEletron.ConverterParaSByte(),
                    multTabRubricas = Evento.MultTabRubricas,
                    indEntEd = Evento.IndicEntEducBenef,
                    indEtt = Evento.IndicEmprTrabTemp,
                    nrRegEtt = Evento.NrRegEmprTrabTemp
                }
            };

            #region dados de isenção

            // Follows the same exemption rule as inclusion. A filled SiglaMinLeiIsencao requires
            // both certificate dates, otherwise .Value throws. The optional renewal and
            // publication dates carry their Specified flags.
            alteracao.infoCadastro.dadosIsencao = string.IsNullOrEmpty(Evento.SiglaMinLeiIsencao) ? null :
                                                        new TInfoEmpregadorDadosIsencao
                                                        {
                                                            ideMinLei = Evento.SiglaMinLeiIsencao,
                                                            nrCertif = Evento.NroCertificadoIsencao,
                                                            dtEmisCertif = Evento.DtEmissaoCertIsencao.Value,
                                                            dtVencCertif = Evento.DtVenctoCertIsencao.Value,
                                                            nrProtRenov = Evento.NrProtRenovacaoCert,
                                                            dtProtRenov = Evento.DtProtRenovacaoCert.GetValueOrDefault(),
                                                            dtProtRenovSpecified = Evento.DtProtRenovacaoCert.HasValue,
                                                            dtDou = Evento.DtPublicacaoDOU.GetValueOrDefault(),
                                                            dtDouSpecified = Evento.DtPublicacaoDOU.HasValue,
                                                            pagDou = Evento.PaginaPublicacaoDOU.ConverterParaString()
                                                        };

            #endregion

            #region dados de contato 

            // The alteration always carries the contact data, whatever the stored contact fields
            // contain.
            alteracao.infoCadastro.contato = new TInfoEmpregadorContato
                                                        {
                                                            nmCtt = Evento.NomeContatoeSocial,
                                                            cpfCtt = Evento.CPFContatoeSocial,
                                                            foneFixo = Evento.FoneFixoContato,
                                                            foneCel = Evento.FoneCelularContato,
                                                            email = Evento.EmailContato
                                                        };

            #endregion

            #region dados da ops

            // The public-body group and its two independent children use the same keys as
            // inclusion: NumeroSIAFI for the group, then EnteFederResponsavel and NomeEFR for each
            // child.
            alteracao.infoCadastro.infoOP = string.IsNullOrEmpty(Evento.NumeroSIAFI) ? null :
                                                   new TInfoEmpregadorInfoOP
                                                       {
                                                           nrSiafi = Evento.NumeroSIAFI,
                                                           infoEFR = string.IsNullOrEmpty(Evento.EnteFederResponsavel) ? null :
                                                                     new TInfoEmpregadorInfoOPInfoEFR
                                                                     {
                                                                         ideEFR = Evento.EnteFederResponsavel,
                                                                         cnpjEFR = Evento.CNPJEFR
                                                                     },
                                                           infoEnte = string.IsNullOrEmpty(Evento.NomeEFR) ? null :
                                                                      new TInfoEmpregadorInfoOPInfoEnte
                                                                      {
                                                                          nmEnte = Evento.NomeEFR,
                                                                          uf = Evento.RPPSUFEF.ConverterParaEnumerador<TInfoEmpregadorInfoOPInfoEnteUF>(),
                                                                          codMunic = Evento.RPPSCodigoMunicipioEF,
                                                                          indRPPS = Evento.RPPSOrgaoPublico,
                                                                          subteto = Evento.RPPSPoderSubteto.ConverterParaSByte(),
                                                                          vrSubteto = Evento.RPPSValorSubteto
                                                                      }
                                                       };

            // This group is emitted only for a non-empty IndicAcordoInternac, converted to sbyte.
            alteracao.infoCadastro.infoOrgInternacional = string.IsNullOrEmpty(Evento.IndicAcordoInternac) ? null :
                                                      new TInfoEmpregadorInfoOrgInternacional()
                                                      {
                                                          indAcordoIsenMulta = Evento.IndicAcordoInternac.ConverterParaSByte()
                                                      };

            #endregion

            #region dados do software house

            // Gives a single-entry software-house list, or null when InscricaoSoftHouse is empty.
            alteracao.infoCadastro.softwareHouse =
                string.IsNullOrEmpty(Evento.InscricaoSoftHouse) ? null :
                new List<TInfoEmpregadorSoftwareHouse>()
                    {
                        new TInfoEmpregadorSoftwareHouse()
                            {
                                cnpjSoftHouse = Evento.InscricaoSoftHouse,
                                nmRazao = Evento.NomeRazaoSoftHouse,
                                nmCont = Evento.NomeContatoSoftHouse,
                                telefone = Evento.TelefoneSoftHouse,
                                email = Evento.EmailSoftHouse
                            }
                    };

            #endregion

            #region dados dos indicadores

            // Always created. situacaoPJ and situacaoPF are set only for non-empty indicator
            // texts.
            alteracao.infoCadastro.infoComplementares = new TInfoEmpregadorInfoComplementares
            {
                situacaoPJ = string.IsNullOrEmpty(Evento.IndicSituacaoEspecial) ? null :
                                new TInfoEmpregadorInfoComplementaresSituacaoPJ()
                                {
                                    indSitPJ = Evento.IndicSituacaoEspecial.ConverterParaSByte()
                                },
                situacaoPF = string.IsNullOrEmpty(Evento.IndicSitPessoaFisica) ? null :
                                new TInfoEmpregadorInfoComplementaresSituacaoPF()
                                {
                                    indSitPF = Evento.IndicSitPessoaFisica.ConverterParaSByte()
                                }
            };

            #endregion

            #region dados de nova validade
            
            // The new validity exists only when NovaValidadeIni has a value, and then fimValid is
            // null for an empty NovaValidadeFim. For example, start set and end empty gives a new
            // period with only iniValid. An empty start drops novaValidade even if an end date is
            // stored.
            alteracao.novaValidade = Evento.NovaValidadeIni == null ? null :
                                                    new TPeriodoValidade
                                                        {
                                                            iniValid = Evento.NovaValidadeIni.FormatoAnoMes(),
                                                            fimValid = Evento.NovaValidadeFim == null ? null : Evento.NovaValidadeFim.FormatoAnoMes()
                                                        };

            #endregion

            return alteracao;
        }

        /// <summary>
        /// Exclusion sends only idePeriodo, which identifies the validity window to remove. No
        /// registration, contact or optional group is read.
        /// </summary>
        private eSocialEvtInfoEmpregadorInfoEmpregadorExclusao MapearEventoParaExclusao(EventoDeInformacoesDoEmpregador Evento)
        {
            // As in inclusion, an empty TerminoValidade leaves fimValid null.
            var exclusao = new eSocialEvtInfoEmpregadorInfoEmpregadorExclusao
                                           {
                                               idePeriodo = new TIdePeriodo
                                                                {
                                                                    iniValid = Evento.InicioValidade.FormatoAnoMes(),
                                                                    fimValid = Evento.TerminoValidade == null ? null : Evento.TerminoValidade.FormatoAnoMes()
                                                                }
                                           };

            return exclusao;
        }

        #endregion

        #region Sobrescritos

        /// <summary>
        /// Loads the base event by id, then reads the employer columns of RheSocialEventos1000 for
        /// that id. Each column is copied onto the same entity before it is returned.
        /// </summary>
        public override EventoDeInformacoesDoEmpregador ObterPorId(string EventoeSocial)
        {
            var EventoInformacoesDoEmpregador = base.ObterPorId(EventoeSocial);

            #region Buscando as informações do evento na tabela RheSocialEventos1000.

            // The selected columns are exactly those copied below. Adding a field means extending
            // both this list and the assignments, and usually the mappers as well.
            const string SQLConsultar = @"
            Select
                InicioValidade,
                TerminoValidade,
                NomeContribuinte,
                ClassificTributaria,
                NaturezaJuridicaeSocial,
                IndicativoCooperativa,
                IndicativoConstrutora,
                IndicDesoneraFolha,
                IndicOpcRegEletron,
                MultTabRubricas,
                IndicEntEducBenef,
                IndicEmprTrabTemp,
                NrRegEmprTrabTemp,
                SiglaMinLeiIsencao,
                NroCertificadoIsencao,
                DtEmissaoCertIsencao,
                DtVenctoCertIsencao,
                NrProtRenovacaoCert,
                DtProtRenovacaoCert,
                DtPublicacaoDOU,
                PaginaPublicacaoDOU,
                NomeContatoeSocial,
                CPFContatoeSocial,
                FoneFixoContato,
                FoneCelularContato,
                EmailContato,
                NumeroSIAFI,
                EnteFederResponsavel,
                CNPJEFR,
                NomeEFR,
                RPPSUFEF,
                RPPSCodigoMunicipioEF,
                RPPSOrgaoPublico,
                RPPSPoderSubteto,
                RPPSValorSubteto,
                IndicAcordoInternac,
                InscricaoSoftHouse,
                NomeRazaoSoftHouse,
                NomeContatoSoftHouse,
                TelefoneSoftHouse,
                EmailSoftHouse,
                IndicSituacaoEspecial,
                IndicSitPessoaFisica,
                NovaValidadeIni,
                NovaValidadeFim
            From
                RheSocialEventos1000
            Where
                EventoeSocial = :EventoeSocial
        ";

            // Binds the id to the :EventoeSocial placeholder before the query runs.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Only the first row is used. When no row matches, Rows[0] throws
            // IndexOutOfRangeException, so the event must already exist in this table.
            var Linha = ServicoDeDados.ExecutarConsulta(SQLConsultar).Rows[0];

            // Dates are read as nullable so empty columns stay empty. Most indicators are read as
            // text and converted to sbyte or enumeration values only later, during mapping.
            EventoInformacoesDoEmpregador.InicioValidade = Linha.Campo<DateTime?>("InicioValidade");
            EventoInformacoesDoEmpregador.TerminoValidade = Linha.Campo<DateTime?>("TerminoValidade");
            EventoInformacoesDoEmpregador.NomeContribuinte = Linha.Campo<string>("NomeContribuinte");
            EventoInformacoesDoEmpregador.ClassificTributaria = Linha.Campo<string>("ClassificTributaria");
            EventoInformacoesDoEmpregador.NaturezaJuridicaeSocial = Linha.Campo<string>("NaturezaJuridicaeSocial");
            EventoInformacoesDoEmpregador.IndicativoCooperativa = Linha.Campo<string>("IndicativoCooperativa");
            EventoInformacoesDoEmpregador.IndicativoConstrutora = Linha.Campo<string>("IndicativoConstrutora");
            EventoInformacoesDoEmpregador.IndicDesoneraFolha = Linha.Campo<string>("IndicDesoneraFolha");
            EventoInformacoesDoEmpregador.IndicOpcRegEletron = Linha.Campo<string>("IndicOpcRegEletron");
            EventoInformacoesDoEmpregador.MultTabRubricas = Linha.Campo<string>("MultTabRubricas");
            EventoInformacoesDoEmpregador.IndicEntEducBenef = Linha.Campo<string>("IndicEntEducBenef");
            EventoInformacoesDoEmpregador.IndicEmprTrabTemp = Linha.Campo<string>("IndicEmprTrabTemp");
            EventoInformacoesDoEmpregador.NrRegEmprTrabTemp = Linha.Campo<string>("NrRegEmprTrabTemp");
            EventoInformacoesDoEmpregador.SiglaMinLeiIsencao = Linha.Campo<string>("SiglaMinLeiIsencao");
            EventoInformacoesDoEmpregador.NroCertificadoIsencao = Linha.Campo<string>("NroCertificadoIsencao");
            // Both certificate dates may be empty here, but the mappers dereference them with
            // .Value whenever SiglaMinLeiIsencao is filled.
            EventoInformacoesDoEmpregador.DtEmissaoCertIsencao = Linha.Campo<DateTime?>("DtEmissaoCertIsencao");
            EventoInformacoesDoEmpregador.DtVenctoCertIsencao = Linha.Campo<DateTime?>("DtVenctoCertIsencao");
            EventoInformacoesDoEmpregador.NrProtRenovacaoCert = Linha.Campo<string>("NrProtRenovacaoCert");
            EventoInformacoesDoEmpregador.DtProtRenovacaoCert = Linha.Campo<DateTime?>("DtProtRenovacaoCert");
            EventoInformacoesDoEmpregador.DtPublicacaoDOU = Linha.Campo<DateTime?>("DtPublicacaoDOU");
            // The DOU page is read as int? and turned into text only when mapped.
            EventoInformacoesDoEmpregador.PaginaPublicacaoDOU = Linha.Campo<int?>("PaginaPublicacaoDOU");
            EventoInformacoesDoEmpregador.NomeContatoeSocial = Linha.Campo<string>("NomeContatoeSocial");
            EventoInformacoesDoEmpregador.CPFContatoeSocial = Linha.Campo<string>("CPFContatoeSocial");
            EventoInformacoesDoEmpregador.FoneFixoContato = Linha.Campo<string>("FoneFixoContato");
            EventoInformacoesDoEmpregador.FoneCelularContato = Linha.Campo<string>("FoneCelularContato");
            EventoInformacoesDoEmpregador.EmailContato = Linha.Campo<string>("EmailContato");
            EventoInformacoesDoEmpregador.NumeroSIAFI = Linha.Campo<string>("NumeroSIAFI");
            EventoInformacoesDoEmpregador.EnteFederResponsavel = Linha.Campo<string>("EnteFederResponsavel");
            EventoInformacoesDoEmpregador.CNPJEFR = Linha.Campo<string>("CNPJEFR");
            EventoInformacoesDoEmpregador.NomeEFR = Linha.Campo<string>("NomeEFR");
            EventoInformacoesDoEmpregador.RPPSUFEF = Linha.Campo<string>("RPPSUFEF");
            EventoInformacoesDoEmpregador.RPPSCodigoMunicipioEF = Linha.Campo<string>("RPPSCodigoMunicipioEF");
            EventoInformacoesDoEmpregador.RPPSOrgaoPublico = Linha.Campo<string>("RPPSOrgaoPublico");
            EventoInformacoesDoEmpregador.RPPSPoderSubteto = Linha.Campo<string>("RPPSPoderSubteto");
            // The subteto value is read as a non-nullable decimal, unlike the other optional
            // columns read here.
            EventoInformacoesDoEmpregador.RPPSValorSubteto = Linha.Campo<decimal>("RPPSValorSubteto");
            EventoInformacoesDoEmpregador.IndicAcordoInternac = Linha.Campo<string>("IndicAcordoInternac");
            EventoInformacoesDoEmpregador.InscricaoSoftHouse = Linha.Campo<string>("InscricaoSoftHouse");
            EventoInformacoesDoEmpregador.NomeRazaoSoftHouse = Linha.Campo<string>("NomeRazaoSoftHouse");
            EventoInformacoesDoEmpregador.NomeContatoSoftHouse = Linha.Campo<string>("NomeContatoSoftHouse");
            EventoInformacoesDoEmpregador.TelefoneSoftHouse = Linha.Campo<string>("TelefoneSoftHouse");
            EventoInformacoesDoEmpregador.EmailSoftHouse = Linha.Campo<string>("EmailSoftHouse");
            EventoInformacoesDoEmpregador.IndicSituacaoEspecial = Linha.Campo<string>("IndicSituacaoEspecial");
            EventoInformacoesDoEmpregador.IndicSitPessoaFisica = Linha.Campo<string>("IndicSitPessoaFisica");
            // The new-validity dates are used only by the alteration mapper. Inclusion and
            // exclusion ignore them.
            EventoInformacoesDoEmpregador.NovaValidadeIni = Linha.Campo<DateTime?>("NovaValidadeIni");
            EventoInformacoesDoEmpregador.NovaValidadeFim = Linha.Campo<DateTime?>("NovaValidadeFim");

            #endregion

            return EventoInformacoesDoEmpregador;
        }

        /// <summary>
        /// Runs the inherited edit first and then updates this event's own columns in
        /// RHeSocialEventos1000 through EditarCamposBase.
        /// </summary>
        public override void Editar(EventoDeInformacoesDoEmpregador Evento)
        {
            base.Editar(Evento);

            EditarCamposBase(Evento, "RHeSocialEventos1000");
        }

        /// <summary>
        /// Assembles the outgoing event from a loaded entity. The header is filled for every
        /// operation from the event id, application settings and the shared-information service.
        /// The employer inscription is requested with the inscription type cast to int.
        /// infoEmpregador starts empty and receives its Item below.
        /// </summary>
        public override EventoDoeSocialDeInformacoesDoEmpregador MapearEventoParaEventoDoeSocial(EventoDeInformacoesDoEmpregador Evento)
        {
            #region Montando a entidade do evento

            var eventoDoeSocial = new EventoDoeSocialDeInformacoesDoEmpregador
                                       {
                                           #region evtInfoEmpregador

                                           evtInfoEmpregador = new eSocialEvtInfoEmpregador
                                                                        {
                                                                            Id = Evento.EventoeSocial,
                                                                            ideEvento = new TIdeCadastro
                                                                                            {
                                                                                                tpAmb = _configuracaoDaAplicacao.UserSettings.IdentificacaoDoAmbiente,
                                                                                                procEmi = _configuracaoDaAplicacao.AppSettings.ProcessoDeEmissaoDoEvento,
                                                                                                verProc = _servicoDeInformacoesComuns.ObterAplicativoEmissor()
                                                                                            },
                                                                            ideEmpregador = new TEmpregador
                                                                                                {
                                                                                                    tpInsc = Evento.TipoDeInscricaoDoEmpregador,
                                                                                                    nrInsc =
                                                                                                        _servicoDeInformacoesComuns
                                                                                                            .ObterInscricaoEmpregador(Evento.Empresa,
                                                                                                                                      (int)
                                                                                                                                      Evento
                                                                                                                                          .TipoDeInscricaoDoEmpregador,
                                                                                                                                      Evento
                                                                                                                                          .NumeroDeInscricaoDoEmpregador)
                                                                                                }
                                                                            ,
                                                                            infoEmpregador = new eSocialEvtInfoEmpregadorInfoEmpregador()
                                                                        }
                                           #endregion
                                       };

            // Caso ocorran falhas no mapeamento o try e catch vai ajudar a identificar onde foi.
            try
            {
                #region Monta o evento(Inclusão, Alteração e Exclusão - Precisa verificar o tipo de evento antes de montar a estrutura)

                // Each recognised operation maps to exactly one block. For any other
                // TipoOperacaoeSocial, Item stays unset and the event is returned with the header
                // alone.
                if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Inclusao)
                    eventoDoeSocial.evtInfoEmpregador.infoEmpregador.Item = MapearEventoParaInclusao(Evento);
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Alteracao)
                    eventoDoeSocial.evtInfoEmpregador.infoEmpregador.Item = MapearEventoParaAlteracao(Evento);
                else if (Evento.TipoOperacaoeSocial == EnumeradorDeTipoDeOperacaoeSocial.Exclusao)
                    eventoDoeSocial.evtInfoEmpregador.infoEmpregador.Item = MapearEventoParaExclusao(Evento);

                #endregion
            }
            catch (Exception e)
            {
                // The message names the operation description and the event id, and the original
                // exception stays as the inner exception. A missing certificate date, for
                // instance, surfaces as this exception wrapping the InvalidOperationException from
                // .Value.
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-1000 - Informações do Empregador. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), e);
            }

            #endregion

            return eventoDoeSocial;
        }

        #endregion
    }
}

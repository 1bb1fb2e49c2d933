/*
 * Loads and maps the preliminary worker-admission event (S-2190). ObterPorId lets the base
 * repository fill the shared event fields, then reads CPF, birth date and admission date from
 * RHeSocialEventos2190. Editar saves the shared fields and then the base columns of that same
 * table. MapearEventoParaEventoDoeSocial turns a loaded event into the outgoing structure, taking
 * header values from the inherited configuration and common-information service, which query the
 * database themselves.
 */
using System;
using System.Data;
using Dados.Base.Extensoes;
using Dados.Repositorios.Eventos;
using Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Entidades;
using Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.EntidadesDoeSocial;
using Dominio.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Repositorios;
using Dominio.Base.Extensoes;

namespace Dados.AdmissaoTrabalhadorRegistroPreliminar.Versao_2_2_02.Repositorios
{
    public class RepositorioDeAdmissaoTrabalhadorRegistroPreliminar : RepositorioDeEvento<EventoDeAdmissaoTrabalhadorRegistroPreliminar, EventoDoeSocialDeAdmissaoTrabalhadorRegistroPreliminar>, IRepositorioDeAdmissaoTrabalhadorRegistroPreliminar
    {
        public override EventoDeAdmissaoTrabalhadorRegistroPreliminar ObterPorId(string EventoeSocial)
        {
            EventoDeAdmissaoTrabalhadorRegistroPreliminar Evento = base.ObterPorId(EventoeSocial);

            // Added only after base.ObterPorId returns, because ExecutarConsulta and
            // ExecutarComando clear the parameter list when they finish; a parameter added before
            // a query run by the base would be gone here.
            ServicoDeDados.AdicionarParametro("EventoeSocial", EventoeSocial);

            // Rows[0] assumes the event has a row in this table; with none, indexing throws
            // instead of leaving the three fields unset.
            DataRow dr = ServicoDeDados.ExecutarConsulta(
                @"
            Select
                CPF,
                Nascimento,
                DataAdmissao
            From
                RHeSocialEventos2190
            Where
                EventoeSocial = :EventoeSocial
        ").Rows[0];

            Evento.CPF = dr.Campo<string>("CPF");
            // Campo<DateTime> gives DateTime.MinValue when the column is NULL, so a missing date
            // arrives as that value rather than as an error.
            Evento.Nascimento = dr.Campo<DateTime>("Nascimento");
            Evento.DataAdmissao = dr.Campo<DateTime>("DataAdmissao");

            return Evento;
        }

        public override void Editar(EventoDeAdmissaoTrabalhadorRegistroPreliminar Evento)
        {
            base.Editar(Evento);
            EditarCamposBase(Evento, "RHeSocialEventos2190");
        }

        public override EventoDoeSocialDeAdmissaoTrabalhadorRegistroPreliminar MapearEventoParaEventoDoeSocial(EventoDeAdmissaoTrabalhadorRegistroPreliminar Evento)
        {
            EventoDoeSocialDeAdmissaoTrabalhadorRegistroPreliminar EventoAdmissao = new EventoDoeSocialDeAdmissaoTrabalhadorRegistroPreliminar
            {
                evtAdmPrelim = new eSocialEvtAdmPrelim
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
                        nrInsc = _servicoDeInformacoesComuns.ObterInscricaoEmpregador(Evento.Empresa, Evento.TipoDeInscricaoDoEmpregador, Evento.NumeroDeInscricaoDoEmpregador)
                    },

                    infoRegPrelim = new eSocialEvtAdmPrelimInfoRegPrelim()
                }
            };

            // Any exception while copying the worker data is rethrown with the operation
            // description and the event id, keeping the original as InnerException.
            try
            {
                EventoAdmissao.evtAdmPrelim.infoRegPrelim.cpfTrab = Evento.CPF;
                EventoAdmissao.evtAdmPrelim.infoRegPrelim.dtNascto = Evento.Nascimento;
                EventoAdmissao.evtAdmPrelim.infoRegPrelim.dtAdm = Evento.DataAdmissao;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erro ao mapear {0} do evento S-2190 - Admissão de Trabalhador - Registro Preliminar. EventoeSocial: {1}.", Evento.TipoOperacaoeSocial.ObterDescricao(), Evento.EventoeSocial), e);
            }

            return EventoAdmissao;
        }
    }
}

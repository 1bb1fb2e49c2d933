/*
 * Maps each eSocial event type to a service interface type and resolves that interface through
 * StructureMap's static ObjectFactory. Subclass constructors fill the map using Configurar and
 * Adicionar. The base constructor creates the map before any subclass constructor body runs, so
 * subclasses can call Adicionar during construction.
 */
namespace Dominio.Base {
    using Base.Eventos.Entidades;
    using Base.Eventos.Repositorios;
    using Base.Eventos.Servicos;
    using Base.Extensoes;
    using Base.TiposComplexos;
    using StructureMap;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class FabricaDeServicoBase {
        private Dictionary<EnumeradorDeTipoDeEventoeSocial, Type> _Servico;

        public FabricaDeServicoBase() {
            this._Servico = new Dictionary<EnumeradorDeTipoDeEventoeSocial, Type>();
        }

        public static KeyValuePair<EnumeradorDeTipoDeEventoeSocial, Type> Configurar<TInterface>(EnumeradorDeTipoDeEventoeSocial Tipo) {
            return new KeyValuePair<EnumeradorDeTipoDeEventoeSocial, Type>(Tipo, typeof(TInterface));
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the same event type is registered twice, so a
        /// factory with a repeated entry fails while it is being constructed.
        /// </summary>
        protected void Adicionar(KeyValuePair<EnumeradorDeTipoDeEventoeSocial, Type> Configuracao) {
            this._Servico.Add(Configuracao.Key, Configuracao.Value);
        }

        public object CriarInstancia(EnumeradorDeTipoDeEventoeSocial Tipo) {
            if (this._Servico.Where(x => x.Key.Equals(Tipo)).Count() == 0) {
                throw new Exception(string.Concat("Evento \"", Tipo.ObterValorDoEnumerador(), "\" não implementado."));
            }

            return ObjectFactory.GetInstance(_Servico[Tipo]);
        }

        public IServicoDeEvento<IRepositorioDeEvento<Evento, EventoDoeSocial>, Evento, EventoDoeSocial> CriarInstanciaTipada(EnumeradorDeTipoDeEventoeSocial Tipo) {
            // Unlike CriarInstancia, an unmapped type here raises the dictionary's
            // KeyNotFoundException, and a resolved object that does not implement this generic
            // interface yields null from the as-cast.
            return ObjectFactory.GetInstance(this._Servico[Tipo]) as IServicoDeEvento<IRepositorioDeEvento<Evento, EventoDoeSocial>, Evento, EventoDoeSocial>;
        }
    }
}

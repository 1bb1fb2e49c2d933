/*
 * Login modes compared by ConfiguracaoDeAutenticacao; None is zero, the default value.
 */
namespace Alledor.Utils.Base.Entidades.Enumeradores
{
    public enum ModoDeAutenticacao
    {
        None = 0,
        Windows = 1,
        Ldap = 2,
        Aplicacao = 3,
        Invalido = 4,
        Solicitacoes = 5,
        Nulo = None,
        LDAP = Ldap,
        FormsCustom = Ldap,
        FormsAnonima = Ldap,
        FormsWebSRH = Aplicacao,
        Forms = Aplicacao,
        Nenhum = Solicitacoes,
        Anonimo = Solicitacoes,
        Anonima = Solicitacoes
    }
}

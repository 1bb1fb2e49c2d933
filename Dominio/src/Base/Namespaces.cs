/*
 * Namespaces that using directives name but from which no type is used.
 */
namespace Dominio.Base.Serializador { }

namespace Dominio.Base.Binarios.LibZlib { }

namespace Dominio.Base.Lotes.EntidadesDoeSocial.Retorno { }

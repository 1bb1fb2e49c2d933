/*
 * Namespaces that using directives name but from which no type is used. An empty namespace is not
 * carried in an assembly's metadata, so it is declared here, in the compilation that names it.
 */
namespace Dominio.Base.Binarios.LibZlib { }

/*
 * Whether the tool is installing, updating or configuring; Instalando is the default.
 */
namespace Alledor.Utils.Base.Entidades.Enumeradores
{
    public enum ModoOperante
    {
        Instalando,
        Atualizando,
        Configurando,
        Instalador = Instalando,
        Instalar = Instalando,
        Instalacao = Instalando,
        Atualizador = Atualizando,
        Atualizar = Atualizando,
        Atualizacao = Atualizando,
        Configurador = Configurando,
        Config = Configurando
    }
}

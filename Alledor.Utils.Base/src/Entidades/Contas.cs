/*
 * Names of the Windows built-in accounts and groups that receive folder permissions, in the
 * language of the installed Windows (the names are localized there).
 */
using Alledor.Utils.Base.Entidades.Enumeradores;

namespace Alledor.Utils.Base.Entidades
{
    public class Contas
    {
        /// <summary>
        /// Any Idioma value other than Portugues gets the English names. Every property is set only
        /// here, since the setters are private, so an instance keeps one language for its whole
        /// life.
        /// </summary>
        public Contas(Idioma idioma)
        {
            if (idioma == Idioma.Portugues)
            {
                Todos = "Todos";
                Rede = "REDE";
                Sistema = "SISTEMA";
                AdministradoresDaMaquina = "Administradores";
                // The three service names keep the accented Ç, so any lookup that compares against
                // them must use this exact text.
                Servico = "SERVIÇO";
                ServicoDeRede = "SERVIÇO DE REDE";
                ServicoLocal = "SERVIÇO LOCAL";
            }
            else
            {
                Todos = "Everyone";
                Rede = "NETWORK";
                Sistema = "SYSTEM";
                AdministradoresDaMaquina = "Administrators";
                Servico = "SERVICE";
                ServicoDeRede = "NETWORK SERVICE";
                ServicoLocal = "LOCAL SERVICE";
            }
        }

        public string Todos { get; private set; }

        public string Rede { get; private set; }

        public string Sistema { get; private set; }

        /// <summary>
        /// In both languages this is the plural group name, not the name of a single account.
        /// </summary>
        public string AdministradoresDaMaquina { get; private set; }

        public string Servico { get; private set; }

        public string ServicoDeRede { get; private set; }

        public string ServicoLocal { get; private set; }
    }
}

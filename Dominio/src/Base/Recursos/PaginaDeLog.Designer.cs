namespace Dominio.Base.Recursos
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PaginaDeLog
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PaginaDeLog()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dominio.Base.Recursos.PaginaDeLog", typeof(PaginaDeLog).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string Final
        {
            get
            {
                return ResourceManager.GetString("Final", resourceCulture);
            }
        }

        internal static string Inicio
        {
            get
            {
                return ResourceManager.GetString("Inicio", resourceCulture);
            }
        }

        internal static string LinhaAviso
        {
            get
            {
                return ResourceManager.GetString("LinhaAviso", resourceCulture);
            }
        }

        internal static string LinhaErro
        {
            get
            {
                return ResourceManager.GetString("LinhaErro", resourceCulture);
            }
        }

        internal static string LinhaOk
        {
            get
            {
                return ResourceManager.GetString("LinhaOk", resourceCulture);
            }
        }

        internal static string LinhaOkComCaixaDeTexto
        {
            get
            {
                return ResourceManager.GetString("LinhaOkComCaixaDeTexto", resourceCulture);
            }
        }
    }
}

namespace Alledor.Utils.Controles
{
    using Alledor.Utils.Base.Entidades;
    using Alledor.Utils.Base.Entidades.Enumeradores;

    using System.Windows.Forms;

    using Enumeradores = Alledor.Utils.Base.Entidades.Enumeradores;

    public partial class Seguranca : UserControl
    {
        public Seguranca()
        {
            InitializeComponent();
        }

        public void MontaConfiguracaoDeSeguranca(Settings settings)
        {
            chkUsarHttps.Checked = (settings.RequererHttps == RequererHttps.SIM);
        }

        public Settings ConfiguracaoDeSeguranca()
        {
            Settings settings = new Settings();

            settings.RequererHttps = chkUsarHttps.Checked ? 
                    Enumeradores.RequererHttps.SIM : 
                    Enumeradores.RequererHttps.NÃO;

            return settings;
        }
    }
}

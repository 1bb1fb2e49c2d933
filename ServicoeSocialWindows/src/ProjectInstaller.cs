/*
 * Registers the service with Windows when the installer tooling runs. The RunInstaller attribute
 * lets the tooling find this class, and InitializeComponent builds a process installer that sets
 * the LocalSystem account and a service installer that sets name, description and automatic start.
 * Both are added to the Installers collection, which the tooling applies.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace ServicoeSocialWindows
{
    /// <summary>
    /// Realiza a instalação do serviço.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        #region Construtor

        public ProjectInstaller()
        {
            // All installer settings are built in InitializeComponent. The ServiceName set there
            // is the same value the service class assigns to itself.
            InitializeComponent();
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Contêiner dos componentes.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Instalador do processo do serviço (define a conta em que o serviço roda).
        /// </summary>
        private ServiceProcessInstaller InstaladorDoProcessoDoServico;

        /// <summary>
        /// Descreve e instala o serviço.
        /// </summary>
        private ServiceInstaller InstaladorDoServico;

        #endregion

        #region Métodos Protegidos

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so it stays null and the guard skips it.
            // base.Dispose still runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Métodos Privados
        /// <summary>
        /// Aqui são inicializados os objetos que farão a instalação do serviço.
        /// </summary>
        private void InitializeComponent()
        {
            this.InstaladorDoProcessoDoServico = new System.ServiceProcess.ServiceProcessInstaller();
            this.InstaladorDoServico = new System.ServiceProcess.ServiceInstaller();
            // 
            // InstaladorDoProcessoDoServico
            // 
            this.InstaladorDoProcessoDoServico.Account = ServiceAccount.LocalSystem;
            this.InstaladorDoProcessoDoServico.Password = null;
            this.InstaladorDoProcessoDoServico.Username = null;
            // 
            // InstaladorDoServico
            // 
            this.InstaladorDoServico.Description = "Habilita a comunicação do Sistema Integrado de Recursos Humanos com o ambiente do eSocial.";
            this.InstaladorDoServico.DisplayName = "Alledor - Serviço de Comunicação do eSocial";
            this.InstaladorDoServico.ServiceName = "ServicoeSocialWindows";
            this.InstaladorDoServico.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller - Coleções dos objetos que fazem a instalação do serviço.
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.InstaladorDoProcessoDoServico,
            this.InstaladorDoServico});
        }
        #endregion
    }
}

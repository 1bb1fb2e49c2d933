/*
 * Windows service whose start and stop signals drive the application. OnStart loads configuration
 * through Configuracao.Configure and then starts the application service taken from the
 * StructureMap container. OnStop stops that same service and writes a log entry before and after.
 * Each call resolves its objects from the container afresh instead of keeping them in fields.
 */
using System.ComponentModel;
using Dominio.Base.Logs;
using Inicializador;
using ServicoDeAplicacao;
using StructureMap;

namespace ServicoeSocialWindows
{
    /// <summary>
    /// Classe que especifica os disparos aos quais o serviço do windows responderá. 
    /// Herda de ServiceBase e sobrescreve os métodos OnStart e OnStop.
    /// </summary>
    internal class ServicoeSocialWindows 
        : System.ServiceProcess.ServiceBase
    {
        private System.ComponentModel.IContainer components;

        public ServicoeSocialWindows()
        {
            // Creates the component container later released in Dispose, and assigns the
            // ServiceName.
            InitializeComponent();
        }

        #region Métodos Protegidos

        /// <summary>
        /// Action disparada ao inicializar o serviço.
        /// </summary>
        protected override void OnStart(string[] args)
        {
           // Inicialize as configurações.
           Configuracao.Configure();

           // Inicie o serviço da aplicação.
           ObjectFactory.GetInstance<IServicoDaAplicacao>().Iniciar();
        }

        /// <summary>
        /// Action disparada ao parar o serviço.
        /// </summary>
        protected override void OnStop()
        {
            // If Parar throws, the second entry is never written. A log with the first entry but
            // not the closing one therefore marks a failed stop.
            ObjectFactory.GetInstance<IAgenteDeLog>().Escrever("Encerrando aplicação.");

            // Finalize o serviço da aplicação.
            ObjectFactory.GetInstance<IServicoDaAplicacao>().Parar();

            ObjectFactory.GetInstance<IAgenteDeLog>().Escrever("Aplicação encerrada.");
        }

        /// <summary>
        /// Método para sobrescrever a action disposed do serviço e dar o dispose nos objetos que foram inicializados no componente.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Inicializa os componentes do serviço.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            // 
            // ServicoeSocialWindows
            // 
            this.ServiceName = "ServicoeSocialWindows";
        }

        #endregion
    }
}

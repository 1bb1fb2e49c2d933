/*
 * Runs the Escutar action on a System.Timers.Timer tick, so Iniciar returns at once. Each tick
 * stops the timer while Escutar runs, so calls never overlap, then restarts it only while still
 * enabled.
 */
namespace Dominio.Base.Escuta {
    using System;
    using System.Timers;

    public class ServicoDeEscutaAsync : IServicoDeEscuta {
        private bool _habilitado;
        private Timer _temporizador;

        private int _intervaloDeTempoEmSegundos;

        public ServicoDeEscutaAsync() {
            this._habilitado = false;
            this.CriarTemporizador();
        }

        public int IntervaloDeTempoEmSegundos {
            get => this._intervaloDeTempoEmSegundos;
            set {
                this._intervaloDeTempoEmSegundos = value;
                // Seconds become milliseconds; for example, 5 gives 5000. Timer.Interval rejects
                // zero or negative values.
                this._temporizador.Interval = value * 1000;
            }
        }
        public Action Escutar { get; set; }

        public void Iniciar() {
            this._temporizador.Start();
            this._habilitado = true;
        }

        public void Parar() {
            this._temporizador.Stop();
            this._habilitado = false;
        }

        private void OnEscutar(object source, ElapsedEventArgs e) {
            // Restarting in finally means the next wait begins after Escutar returns, even if it
            // throws.
            this._temporizador.Stop();
            try {
                this.Escutar();
            } finally {
                if (this._habilitado)
                    this._temporizador.Start();
            }
        }

        private void CriarTemporizador() {
            this._temporizador = new Timer();
            // Ticks every 1000 ms until the interval property is set.
            this._temporizador.Interval = 1000;
            this._temporizador.Elapsed += this.OnEscutar;
            this._temporizador.Enabled = false;
        }
    }
}

/*
 * Runs the Escutar action over and over on the calling thread, sleeping IntervaloDeTempoEmSegundos
 * between calls, so Iniciar blocks until Parar clears the flag.
 */
namespace Dominio.Base.Escuta {
    using System;
    using System.Threading;

    public class ServicoDeEscuta : IServicoDeEscuta {
        private bool _habilitado;

        public ServicoDeEscuta() {
            this._habilitado = false;
        }

        public int IntervaloDeTempoEmSegundos { get; set; }
        public Action Escutar { get; set; }

        public void Iniciar() {
            this._habilitado = true;
            this.OnEscutar();
        }

        public void Parar() => this._habilitado = false;

        private void OnEscutar() {
            // As a do-while, Escutar runs at least once, and the flag is read only after the
            // sleep, so Parar takes effect up to one interval late.
            do {
                this.Escutar();
                Thread.Sleep(this.IntervaloDeTempoEmSegundos * 1000);
            } while (this._habilitado);
        }
    }
}

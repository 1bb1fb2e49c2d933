namespace Dominio.Base.Escuta {
    using System;

    public interface IServicoDeEscuta {
        int IntervaloDeTempoEmSegundos { get; set; }
        Action Escutar { get; set; }

        /// <summary> Inicia a escuta do serviço </summary>
        void Iniciar();

        /// <summary> Para a execução do serviço </summary>
        void Parar();
    }
}

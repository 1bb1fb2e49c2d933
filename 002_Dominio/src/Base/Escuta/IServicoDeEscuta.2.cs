using System;

namespace Dominio.Base.Escuta
{
    public interface IServicoDeEscuta
    {
        #region Propriedades

        int IntervaloDeTempoEmSegundos { get; set; }

        Action Escutar { get; set; }

        #endregion

        #region Métodos

        void Iniciar();

        void Parar();

        #endregion           
    }
}

/*
 * Holds fixed key text for application configuration; both getters return constants, so every
 * instance gives the same values.
 */
using Alledor.Utils.Base.Entidades.Enumeradores;

namespace Alledor.Utils.Base.Configuracao
{
    public class ChavesDeConfigDasAplicacoes
    {
        public string ArquivoDeErros
        {
            get { return "ArquivoDeErros"; }
        }

        public string InicioDiretorios
        {
            get { return "DIR-"; }
        }
    }
}

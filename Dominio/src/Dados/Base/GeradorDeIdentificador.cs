namespace Dados.Base {
    using System;

    /// <summary> Classe responsável pela geração de Guid </summary>
    public static class GeradorDeIdentificador {
        /// <summary>Gerar um novo guid.</summary>
        /// <returns> Guid gerado. </returns>
        public static string GerarId() {
            var id = Guid.NewGuid().ToString();
            id = id.Replace("-", string.Empty).Replace("{", string.Empty).Replace("}", string.Empty);
            id = id.ToUpper();
            return id;
        }
    }
}

/*
 * Lists the valid digital certificates from the local machine's personal store and then the
 * current user's, as flat description objects. ObterInformacoes copies each X509Certificate2 into
 * a ConfiguracaoDoCertificadoDigital and sorts it into A1 or A3 by its validity span in whole
 * years, which Idade computes. ObterCertificados merges the two stores so that each thumbprint
 * appears only once, with the machine store taking precedence. It then drops every entry that
 * fails one of the checks whose flag is on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Alledor.Utils.Base.Utils;

namespace Alledor.Utils.Gerenciador.Servicos
{
    /// <summary>
    /// Holds one certificate's data in display form. Instances are only built by ObterInformacoes,
    /// which is the only code that sets TipoDoCertificado.
    /// </summary>
    public class ConfiguracaoDoCertificadoDigital{

        public string TipoDoCertificado { get; private set; }
        public string ImpressaoDigital { get; set; }
        public string EmitidoPara { get; set; }
        public string Localizacao { get; set; }
        public string Versao { get; set; }
        public string AlgoritmoDeAssinatura { get; set; }
        public string FuncaoCriptograficaAssimetrica { get; set; }
        public string DataDeEmissaoTexto { get; set; }
        public string DataDeExpiracaoTexto { get; set; }
        public DateTime DataDeEmissao { get; set; }
        public DateTime DataDeExpiracao { get; set; }
        public string Emissor { get; set; }
        public string TamanhoDaChaveCriptografica { get; set; }

        /// <summary>
        /// Returns the number of whole years from PrimeiraData to SegundaData and never returns
        /// less than zero. It takes the difference of the years, then subtracts one when the second
        /// date falls before the anniversary. For a span one day short of a year, the year
        /// difference is 1, SegundaData is earlier than PrimeiraData.AddYears(1), so the result is
        /// 1 - 1 = 0.
        /// </summary>
        public static int Idade(DateTime PrimeiraData, DateTime SegundaData)
        {
            var idade = SegundaData.Year - PrimeiraData.Year;
            if (idade > 0)
                idade -= Convert.ToInt32(SegundaData.Date < PrimeiraData.Date.AddYears(idade));
            else
                idade = 0;
            return idade;
        }

        /// <summary>
        /// Treats a certificate whose validity lasts at most one full year as A1.
        /// </summary>
        private static bool IsBrasilA1Certificate(X509Certificate2 Certificado) {   
            return Idade(Certificado.NotBefore, Certificado.NotAfter) <= 1;
        }

        /// <summary>
        /// Treats a certificate whose validity lasts more than one full year as A3.
        /// </summary>
        private static bool IsBrasilA3Certificate(X509Certificate2 Certificado) {
            return Idade(Certificado.NotBefore, Certificado.NotAfter) > 1;
        }

        /// <summary>
        /// Reads the fields straight from the certificate. Versao gets a "V" prefix and the key
        /// size gets a " bits" suffix, and the filters in ObterCertificados compare against exactly
        /// these strings. A certificate whose public key the framework cannot read, such as an
        /// elliptic-curve one, gives null, which the callers leave out.
        /// </summary>
        private static ConfiguracaoDoCertificadoDigital ObterInformacoes(X509Certificate2 Certificado, string Localizacao)
        {
            try
            {
                return new ConfiguracaoDoCertificadoDigital
                            {
                                Localizacao = Localizacao,
                                ImpressaoDigital = Certificado.Thumbprint,
                                TipoDoCertificado = (IsBrasilA1Certificate(Certificado) ? "A1" : (IsBrasilA3Certificate(Certificado) ? "A3" : "Nenhum")),
                                Versao = "V" + Certificado.Version,
                                Emissor = Certificado.GetNameInfo(X509NameType.SimpleName, true),
                                EmitidoPara = Certificado.FriendlyName,
                                AlgoritmoDeAssinatura = Certificado.SignatureAlgorithm.FriendlyName,
                                FuncaoCriptograficaAssimetrica = Certificado.PublicKey.Key.SignatureAlgorithm,
                                DataDeEmissao = Certificado.NotBefore,
                                DataDeExpiracao = Certificado.NotAfter,
                                DataDeEmissaoTexto = Certificado.GetEffectiveDateString(),
                                DataDeExpiracaoTexto = Certificado.GetExpirationDateString(),
                                TamanhoDaChaveCriptografica = Certificado.PublicKey.Key.KeySize + " bits"
                            };
            }
            catch (NotSupportedException)
            {
                return null;
            }
        }

        /// <summary>
        /// Each Validar flag, when true, removes the certificates that fail its check, and all
        /// flags default to true. Passing false for every flag returns the whole merged list.
        /// </summary>
        public static List<ConfiguracaoDoCertificadoDigital> ObterCertificados(bool ValidarVersao = true, bool ValidarAlgoritmoAssinatura = true, bool ValidarTamanhoChave = true, bool ValidarFuncaoCriptografica = true, bool ValidarValidade = true, bool ValidarA1OuA3 = true)
        {
            var certificados = new List<ConfiguracaoDoCertificadoDigital>();
            // X509Store built from a location alone opens the personal ("My") store.
            // OpenExistingOnly keeps a missing store from being created.
            var repositorioDaMaquinaLocal = new X509Store(StoreLocation.LocalMachine);
            repositorioDaMaquinaLocal.Open(OpenFlags.OpenExistingOnly);

            if (repositorioDaMaquinaLocal.Certificates.Count > 0)
            {
                // Skips certificates without a friendly name, because EmitidoPara is filled from
                // FriendlyName. Duplicates are removed by thumbprint.
                certificados.AddRange(repositorioDaMaquinaLocal.Certificates.Cast<X509Certificate2>().Select(x => ObterInformacoes(x, "Máquina Local")).Where(x => x != null && x.EmitidoPara.Trim() != "").DistinctBy(x => x.ImpressaoDigital).ToList());
            }
            var repositorioDoUsuario = new X509Store(StoreLocation.CurrentUser);
            repositorioDoUsuario.Open(OpenFlags.OpenExistingOnly);
            if (repositorioDoUsuario.Certificates.Count > 0)
            {
                var novo = repositorioDoUsuario.Certificates.Cast<X509Certificate2>().Select(x => ObterInformacoes(x, "Usuário Corrente")).Where(x => x != null && x.EmitidoPara.Trim() != "").DistinctBy(x => x.ImpressaoDigital).ToList();
                // Drops user-store certificates whose thumbprint is already in the machine list,
                // so the machine-store entry and its Localizacao are the ones kept.
                novo.RemoveAll(x => certificados.Exists(y => y.ImpressaoDigital == x.ImpressaoDigital));
                certificados.AddRange(novo);
            }

            
            certificados.RemoveAll(x =>
                                       {
                                           if (ValidarVersao && x.Versao != "V3") return true;
                                           if (ValidarAlgoritmoAssinatura && x.AlgoritmoDeAssinatura.ToUpper() != "SHA256RSA") return true;
                                           if (ValidarTamanhoChave && x.TamanhoDaChaveCriptografica != "2048 bits") return true;
                                           // A certificate passes only when the current local time
                                           // lies between its issue and expiry dates.
                                           if (ValidarValidade && (x.DataDeEmissao > DateTime.Now || x.DataDeExpiracao < DateTime.Now)) return true;
                                           if (ValidarA1OuA3 && (x.TipoDoCertificado != "A1" && x.TipoDoCertificado != "A3")) return true;
                                           return false;
                                       } );
            
            return certificados;
        }
    }
}

/*
 * Finds, describes and loads the RSA signing key of a company's digital certificate from the
 * Windows certificate stores. Atualizar scans the current-user and local-machine stores and keeps
 * only certificates that pass every check in ObterValidacoes. It maps those to CertificadoDigital
 * records and hands the list to the repository. Carregar later reads a company's record back from
 * the repository, finds the certificate with the same thumbprint in the recorded store and builds
 * a signing provider through ObterChaveDeAssinatura. The three public properties hold the result
 * of the last Carregar call and are overwritten on each call, so an instance holds one company's
 * certificate at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

using Dominio.Base.Assinatura.Entidades;
using Dominio.Base.Assinatura.Repositorios;
using Dominio.Base.Logs;

namespace Dominio.Base.Assinatura.Servicos
{
    public class ServicoDeCertificadoDigital : IServicoDeCertificadoDigital
    {
        #region Atributos

        private IAgenteDeLog _agenteDeLog { get; set; }
        private IRepositorioDeCertificadoDigital _repositorioDeCertificadoDigital { get; set; }
        /// <summary>
        /// Companies already passed to Validar by this instance, so each company's validation is
        /// logged once per instance lifetime; membership does not affect what Carregar returns.
        /// </summary>
        private List<string> _empresasValidadas { get; set; }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Counts whole years from PrimeiraData to SegundaData: the year difference, less one when
        /// SegundaData falls before the anniversary in its own year. Example: a start on some day
        /// and an expiry on the day before that date one year later gives 1 - 1 = 0, while an
        /// expiry three years later on the same date gives 3. A year difference of zero or less
        /// yields 0.
        /// </summary>
        private int Idade(DateTime PrimeiraData, DateTime SegundaData)
        {
            int Idade = SegundaData.Year - PrimeiraData.Year;
            if (Idade > 0)
            {
                Idade -= Convert.ToInt32(SegundaData.Date < PrimeiraData.Date.AddYears(Idade));
            }
            else
            {
                // data menor -> idade sem sentido
                Idade = 0;
            }

            return Idade;
        }
        private bool IsBrasilA1Certificate(X509Certificate2 Certificado)
        {
            // A validity span of at most one whole year counts as A1; longer spans count as A3 in
            // the overload below.
            return Idade(Certificado.NotBefore, Certificado.NotAfter) <= 1;
        }
        private bool IsBrasilA3Certificate(X509Certificate2 Certificado)
        {
            return Idade(Certificado.NotBefore, Certificado.NotAfter) > 1;
        }
        /// <summary>
        /// This overload judges by where the key lives rather than by validity span: A1 when the
        /// key container is neither removable nor a hardware device. Any exception while reading
        /// the container info returns false.
        /// </summary>
        private bool IsBrasilA1Certificate(RSACryptoServiceProvider Provedor)
        {
            try
            {
                return (Provedor != null &&
                        !Provedor.CspKeyContainerInfo.Removable &&
                        !Provedor.CspKeyContainerInfo.HardwareDevice);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// A3 only when the container is both removable and a hardware device, as with a token or
        /// smart card; otherwise, or on any exception, false.
        /// </summary>
        private bool IsBrasilA3Certificate(RSACryptoServiceProvider Provedor)
        {
            try
            {
                return (Provedor != null &&
                        Provedor.CspKeyContainerInfo.Removable &&
                        Provedor.CspKeyContainerInfo.HardwareDevice);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Copies the stored PIN character by character into the SecureString that CspParameters
        /// takes. A null SenhaPIN makes ToArray throw, and the catch in Carregar logs it.
        /// </summary>
        private SecureString ObterPIN(CertificadoDigital CertificadoDigital)
        {
            var Pin = new SecureString();
            var ArrayPin = CertificadoDigital.SenhaPIN.ToArray();
            foreach (var p in ArrayPin)
            {
                Pin.AppendChar(p);
            }

            return Pin;
        }
        /// <summary>
        /// Reads the Certificado property, so Carregar sets Certificado before calling this. The
        /// branch follows the stored TipoDoCertificado text, not an inspection of the key.
        /// </summary>
        private RSACryptoServiceProvider ObterChaveDeAssinatura(CertificadoDigital CertificadoDigital)
        {
            var ProvedorPadrao = (RSACryptoServiceProvider)Certificado.PrivateKey;
            if (CertificadoDigital.TipoDoCertificado == "A3")
            {
                var Pin = ObterPIN(CertificadoDigital);
                // Reopens the same provider type, provider name and key container as the
                // certificate's key, with the PIN as key password. KeyNumber.Signature selects the
                // container's signature key. NoPrompt stops the CSP from showing a PIN dialog, so
                // a wrong or missing PIN fails with an exception instead of waiting for input.
                var ProvedorDoHardware = new RSACryptoServiceProvider(new CspParameters(ProvedorPadrao.CspKeyContainerInfo.ProviderType,
                                                                                        ProvedorPadrao.CspKeyContainerInfo.ProviderName,
                                                                                        ProvedorPadrao.CspKeyContainerInfo.KeyContainerName,
                                                                                        null,
                                                                                        Pin)
                                                                      {
                                                                          KeyNumber = (int)KeyNumber.Signature,
                                                                          Flags = CspProviderFlags.NoPrompt
                                                                      });
                // True keeps the key in the token's container when this provider is disposed;
                // false would delete that container's key.
                ProvedorDoHardware.PersistKeyInCsp = true;

                return ProvedorDoHardware;
            }
            else
            {
                // Any other type exports the private key, private parameters included, to XML and
                // imports it into a fresh provider. ToXmlString(true) throws
                // CryptographicException when the key is not exportable.
                var ProvedorDaMemoria = new RSACryptoServiceProvider();
                ProvedorDaMemoria.FromXmlString(ProvedorPadrao.ToXmlString(true));
                // False so the temporary container holding this copy is removed when the provider
                // is disposed.
                ProvedorDaMemoria.PersistKeyInCsp = false;

                return ProvedorDaMemoria;
            }
        }
        /// <summary>
        /// Returns one line per failed rule, or an empty string when all pass or Certificado is
        /// null; callers treat empty as valid. The rules are X.509 version 3, a SHA256RSA
        /// signature, a 2048-bit public key, the current time inside NotBefore..NotAfter, and an A1
        /// or A3 span.
        /// </summary>
        private string ObterValidacoes(string Empresa, X509Certificate2 Certificado)
        {
            var Validacoes = new StringBuilder();
            if (Certificado != null)
            {
                if (Certificado.Version != 3)
                    Validacoes.AppendLine(string.Format("A Versão do Certificado deve ser 'V3', e está com o valor 'V{0}'.", Certificado.Version));
                if (Certificado.SignatureAlgorithm.FriendlyName.ToUpper() != "SHA256RSA")
                    Validacoes.AppendLine(string.Format("O Algoritmo de Assinatura (SignatureAlgorithm.FriendlyName) deve ser 'SHA256RSA', e está com o valor '{0}'.", Certificado.SignatureAlgorithm.FriendlyName));
                try
                {
                    if (Certificado.PublicKey.Key.KeySize != 2048)
                        Validacoes.AppendLine(string.Format("O Tamanho da Chave Criptográfica (PublicKey.Key.KeySize) deve ser de '2048' bits, está com o valor '{0}'.", Certificado.PublicKey.Key.KeySize));
                }
                catch (NotSupportedException ex)
                {
                    // A key that the framework cannot read (an elliptic-curve one, say) makes the certificate invalid.
                    Validacoes.AppendLine(ex.Message);
                }
                // NotBefore and NotAfter are local-time values, so they are compared with
                // DateTime.Now rather than UTC.
                if (Certificado.NotBefore > DateTime.Now || Certificado.NotAfter < DateTime.Now)
                    Validacoes.AppendLine("O certificado ainda não entrou em vigor ou está expirado.");
                if (!this.IsBrasilA1Certificate(Certificado) && !this.IsBrasilA3Certificate(Certificado))
                    Validacoes.AppendLine("O certificado deve ser do tipo A1 ou A3.");
            }

            return Validacoes.ToString();
        }
        /// <summary>
        /// Logs the failures as an error naming the company and returns true only when
        /// ObterValidacoes found none.
        /// </summary>
        private bool Validar(string Empresa, X509Certificate2 Certificado)
        {
            var Validacoes = ObterValidacoes(Empresa,Certificado);
            if (!string.IsNullOrEmpty(Validacoes))
            {
                _agenteDeLog.EscreverComErro(string.Format("O certificado é inválido na empresa '{0}'.\n{1}", Empresa, Validacoes.ToString()));
            }

            return string.IsNullOrEmpty(Validacoes);
        }
        private CertificadoDigital MapearCertificado(X509Certificate2 Certificate, string Localizacao)
        {
            // The display name is the trimmed FriendlyName, or else the Subject with its CN=, OU=,
            // O=, C=, L= and S= prefixes removed, so "CN=Name, O=Org, C=BR" becomes "Name, Org,
            // BR".
            var EmitidoPara = Certificate.FriendlyName.Trim();
            if (string.IsNullOrEmpty(EmitidoPara))
            {
                EmitidoPara = Certificate.Subject.Replace("CN=", "");
                EmitidoPara = EmitidoPara.Replace("OU=", "");
                EmitidoPara = EmitidoPara.Replace("O=", "");
                EmitidoPara = EmitidoPara.Replace("C=", "");
                EmitidoPara = EmitidoPara.Replace("L=", "");
                EmitidoPara = EmitidoPara.Replace("S=", "");
            }
            // If the Subject also reduces to nothing, the issuer's simple name is used; the true
            // argument of GetNameInfo selects the issuer.
            if(string.IsNullOrEmpty(EmitidoPara))
                EmitidoPara = Certificate.GetNameInfo(X509NameType.SimpleName, true);

            return new CertificadoDigital
            {
                Localizacao = Localizacao,
                ImpressaoDigital = Certificate.Thumbprint,
                TipoDoCertificado = IsBrasilA1Certificate(Certificate) ? "A1" : (IsBrasilA3Certificate(Certificate) ? "A3" : "Nenhum"),
                Versao = "V" + Certificate.Version,
                Emissor = Certificate.GetNameInfo(X509NameType.SimpleName, true),
                EmitidoPara = EmitidoPara,
                AlgoritmoDeAssinatura = Certificate.SignatureAlgorithm.FriendlyName,
                FuncaoCriptograficaAssimetrica = Certificate.PublicKey.Key.SignatureAlgorithm,
                DataDeEmissao = Certificate.NotBefore,
                DataDeExpiracao = Certificate.NotAfter,
                TamanhoDaChaveCriptografica = Certificate.PublicKey.Key.KeySize.ToString() + " bits"
            };
        }
        /// <summary>
        /// Collects the certificates in the personal ("My") stores of the current user and of the
        /// local machine that pass every check in ObterValidacoes. OpenExistingOnly opens a store
        /// without creating it.
        /// </summary>
        private List<CertificadoDigital> ObterCertificadosDisponiveis()
        {
            var Certificados = new List<CertificadoDigital>();
            var ListaExclusao = new List<CertificadoDigital>();

            var StoreLocal = new X509Store(StoreLocation.LocalMachine);
            StoreLocal.Open(OpenFlags.OpenExistingOnly);
            var StoreUsuario = new X509Store(StoreLocation.CurrentUser);
            StoreUsuario.Open(OpenFlags.OpenExistingOnly);

            if (StoreUsuario.Certificates.Count > 0)
            {
                // Current-user certificates go in first, so they take precedence when both stores
                // hold the same certificate.
                Certificados.AddRange(StoreUsuario.Certificates
                                                  .Cast<X509Certificate2>()
                                                  .Where(x => string.IsNullOrEmpty(ObterValidacoes("",x)))
                                                  .Select(x => MapearCertificado(x, "Usuário Corrente"))
                                                  .ToList());
            }
            if (StoreLocal.Certificates.Count > 0)
            {
                ListaExclusao.AddRange(StoreLocal.Certificates
                                                 .Cast<X509Certificate2>()
                                                 .Where(x => string.IsNullOrEmpty(ObterValidacoes("", x)))
                                                 .Select(x => MapearCertificado(x, "Máquina Local"))
                                                 .ToList());
            }
            if (ListaExclusao.Count > 0)
            {
                // A local-machine entry is appended only if no current-user entry has the same
                // thumbprint, so a certificate in both stores appears once, with Localizacao
                // "Usuário Corrente".
                Certificados.AddRange(ListaExclusao.Where(x => (!Certificados.Any(y => y.ImpressaoDigital == x.ImpressaoDigital))).ToList());
            }

            return Certificados;
        }

        #endregion

        #region Construtores

        public ServicoDeCertificadoDigital(IAgenteDeLog AgenteDeLog, IRepositorioDeCertificadoDigital RepositorioDeCertificadoDigital)
        {
            _agenteDeLog = AgenteDeLog;
            _repositorioDeCertificadoDigital = RepositorioDeCertificadoDigital;
            _empresasValidadas = new List<string>();
        }

        #endregion

        #region Propriedades

        public CertificadoDigital CertificadoDigital { get; private set; }
        public X509Certificate2 Certificado { get; private set; }
        public AsymmetricAlgorithm ProvedorDeServicoDeCriptografia { get; private set; }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Refreshes the repository with the certificates now available. After the warning, the
        /// list is passed on even when it is empty.
        /// </summary>
        public void Atualizar()
        {
            var PorMaquina = ObterCertificadosDisponiveis();
            if (PorMaquina.Count <= 0)
            {
                _agenteDeLog.EscreverComAviso("Nenhum certificado carregado. Verifique se o serviço está rodando com o usuário onde está instalado o certificado.");
            }

            _repositorioDeCertificadoDigital.Atualizar(PorMaquina);
        }
        /// <summary>
        /// Loads a company's certificate and signing provider into the properties and returns
        /// whether a provider was obtained. Any exception is logged, not thrown.
        /// </summary>
        public bool Carregar(string Empresa)
        {
            try
            {
                // Cleared first so that a failed call does not leave the previous company's
                // certificate or provider in the properties.
                Certificado = null;
                ProvedorDeServicoDeCriptografia = null;
                CertificadoDigital = _repositorioDeCertificadoDigital.ObterPorEmpresa(Empresa);
                if (CertificadoDigital != null)
                {
                    var Certificados = new List<X509Certificate2>();
                    X509Store Store = null;
                    // Localizacao holds the text written by MapearCertificado. Any value other
                    // than "Máquina Local" opens the current user's store.
                    if (CertificadoDigital.Localizacao == "Máquina Local")
                    {
                        Store = new X509Store(StoreLocation.LocalMachine);
                    }
                    else
                    {
                        Store = new X509Store(StoreLocation.CurrentUser);
                    }
                    Store.Open(OpenFlags.OpenExistingOnly);
                    if (Store.Certificates.Count > 0)
                    {
                        Certificados.AddRange(Store.Certificates
                                                   .Cast<X509Certificate2>()
                                                   .ToList());
                    }
                    if (Certificados.Count <= 0)
                    {
                        _agenteDeLog.EscreverComAviso(string.Format(@"Nenhum certificado encontrado. Verifique se o 
                            serviço está rodando com o usuário onde está instalado o certificado.", Empresa));
                    }
                    else
                    {
                        // Matched by thumbprint. The result is null when the certificate is no
                        // longer in the store; ObterChaveDeAssinatura's read of
                        // Certificado.PrivateKey then throws, and the catch logs it.
                        Certificado = Certificados.FirstOrDefault(c => c.Thumbprint == CertificadoDigital.ImpressaoDigital);
                        ProvedorDeServicoDeCriptografia = ObterChaveDeAssinatura(CertificadoDigital);
                        if (ProvedorDeServicoDeCriptografia == null)
                        {
                            _agenteDeLog.EscreverComAviso(string.Format(@"Nenhum certificado encontrado para a empresa '{0}'. Verifique se o 
                                serviço está rodando com o usuário onde está instalado o certificado.", Empresa));
                        }
                        else
                        {
                            // Runs once per company per instance, matching Empresa
                            // case-sensitively, and only logs. An invalid certificate still yields
                            // a provider and a true result.
                            if (_empresasValidadas.Count(x => x == Empresa) <= 0)
                            {
                                Validar(Empresa, Certificado);
                                _empresasValidadas.Add(Empresa);
                            }
                        }
                    }
                }
                else
                {
                    _agenteDeLog.EscreverComAviso(string.Format(@"Nenhum certificado encontrado para a empresa '{0}'. Verifique se o 
                        foi configurado um certificado digital para a empresa no cadastro de Certificado Digital por Empresa.", Empresa));
                }
            }
            catch (Exception ex)
            {
                _agenteDeLog.EscreverComExcecao(string.Format("Ocorreu um erro ao carregar o certificado digital da empresa '{0}'.", Empresa), ex);
            }

            return ProvedorDeServicoDeCriptografia != null;
        }

        #endregion
    }
}

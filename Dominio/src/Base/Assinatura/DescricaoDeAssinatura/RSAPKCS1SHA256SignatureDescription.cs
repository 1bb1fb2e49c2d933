/*
 * Description of the RSA-SHA256 (PKCS#1 v1.5) XML signature, registered by ServicoDeXml.Assinar for
 * http://www.w3.org/2001/04/xmldsig-more#rsa-sha256.
 */
using System.Security.Cryptography;

namespace Dominio.Base.Assinatura.DescricaoDeAssinatura
{
    /// <summary>
    /// Supplies SignatureDescription with RSA PKCS#1 v1.5 signing over a SHA-256 digest.
    /// </summary>
    public class RSAPKCS1SHA256SignatureDescription : SignatureDescription
    {
        public RSAPKCS1SHA256SignatureDescription()
        {
            // Full type names, which SignatureDescription resolves by name, so CreateDigest yields
            // a SHA256Managed from DigestAlgorithm.
            KeyAlgorithm = typeof(RSACryptoServiceProvider).FullName;
            DigestAlgorithm = typeof(SHA256Managed).FullName;
            FormatterAlgorithm = typeof(RSAPKCS1SignatureFormatter).FullName;
            DeformatterAlgorithm = typeof(RSAPKCS1SignatureDeformatter).FullName;
        }

        /// <summary>
        /// Used to verify a signature; the hash name set here must match the SHA-256 digest, or a
        /// valid signature fails to check.
        /// </summary>
        public override AsymmetricSignatureDeformatter CreateDeformatter(AsymmetricAlgorithm key)
        {
            var deformatter = new RSAPKCS1SignatureDeformatter(key);
            // Without this call the deformatter has no hash algorithm and throws when asked to
            // verify.
            deformatter.SetHashAlgorithm("SHA256");
            return deformatter;
        }

        public override AsymmetricSignatureFormatter CreateFormatter(AsymmetricAlgorithm key)
        {
            // Used to sign; like the deformatter it needs the hash name before it can format a
            // signature.
            var formatter = new RSAPKCS1SignatureFormatter(key);
            formatter.SetHashAlgorithm("SHA256");
            return formatter;
        }
    }
}

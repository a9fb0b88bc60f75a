/*
 * Supplies the signing service address, the editor shortcut and the decrypted Secret value used
 * for PDF signing. The members are virtual, so a derived provider can return other values.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PdfSignature;
using Lanlavik.Progiciel.Data.PdfSignature;

namespace Lanlavik.Progiciel.PdfSignature
{
    public class PdfSignatureDataProvider : BusinessDataProviderBase, IPdfSignatureDataProvider
    {
        /// <summary>
        /// Public, static and not read-only; it describes this provider with application-wide
        /// scope.
        /// </summary>
        public static BusinessDataProviderDescription<PdfSignatureDataProvider> DefautDescription = new BusinessDataProviderDescription<PdfSignatureDataProvider>(ObjectScope.Application);

        public virtual string Url
        {
            get
            {
                return "https://extranet.jesignexpert.com";
            }
        }
        public virtual string EditorShortcut
        {
            get
            {
                return "EDITOR_SHORTCUT_PLACEHOLDER";
            }
        }
        public virtual string Secret
        {
            get
            {
                // Decrypted from stored constants on every read; the result is not cached.
                return PdfSignatureSecurityHelper.DecryptLabel(PdfSignatureConstantes.EncryptedSecret, PdfSignatureConstantes.RadicalApplication);
            }
        }
    }
}


namespace Lanlavik.Windows.DocumentManagement.Scanner
{
    /// <summary>
    /// Helper du scanner : le service d'acquisition vient du module optionnel de gestion documentaire, sinon du
    /// service qui répond que le scan n'est pas disponible.
    /// </summary>
    static class ScannerHelper
    {
        #region Constants

        private const string ScannerServiceDescriptionId = "ScannerService";

        #endregion

        #region Constructors

        static ScannerHelper()
        {
            DocumentServiceHelper<IScannerService>.Description.RegisterType(typeof(InternalScannerForNotImplemented), InternalScannerForNotImplemented.DescriptionId, true);
            DocumentServiceHelper<IScannerService>.RegistrerServiceDescription(DocumentManager.OptionalPluginAssemblyName, "Lanlavik.Windows.DocumentManagement.Scanner.InternalScannerService", true, false, ScannerServiceDescriptionId);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Service du scanner
        /// </summary>
        public static IScannerService ScannerService
        {
            get
            {
                return DocumentServiceHelper<IScannerService>.GetService(ScannerServiceDescriptionId);
            }
        }

        #endregion
    }
}

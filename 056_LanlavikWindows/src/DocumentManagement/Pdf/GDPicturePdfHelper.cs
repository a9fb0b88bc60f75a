
/*
 * Registers PDF service descriptions once, from the static constructor, before any member is used,
 * then resolves the PDF service by its description id whenever GDPicturePdfService is read.
 */
namespace Lanlavik.Windows.DocumentManagement.Pdf
{
    /// <summary>
    /// Helper de GDPicture
    /// </summary>
    static class GDPicturePdfHelper
    {
        #region Constants

        private const string GDPicturePDFServiceDescriptionId = "GDPicturePdfService";

        #endregion

        #region Constructors

        static GDPicturePdfHelper()
        {
            // The registered fallback type's Print only returns a BusinessResult carrying a
            // not-implemented error.
            DocumentServiceHelper<IGDPicturePdfService>.Description.RegisterType(typeof(GDPicturePdfServiceForNotImplemented), GDPicturePdfServiceForNotImplemented.DescriptionId, true);
            DocumentServiceHelper<IGDPicturePdfService>.RegistrerServiceDescription("ZALNETRO.Windows.DocumentManagement", "Lanlavik.Windows.DocumentManagement.Pdf.InternalGDPicturePdfService", true, false, GDPicturePDFServiceDescriptionId);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Service de GDPicture
        /// </summary>
        public static IGDPicturePdfService GDPicturePdfService
        {
            get
            {
                // Resolved on every read; this class keeps no cached instance.
                IGDPicturePdfService service = DocumentServiceHelper<IGDPicturePdfService>.GetService(GDPicturePDFServiceDescriptionId);
                return service;
            }
        }

        #endregion

    }
}

using System.Drawing.Printing;
using Lanlavik.Data;
using Lanlavik;

namespace Lanlavik.Windows.DocumentManagement.Pdf
{
    /// <summary>
    /// Service GDPicture de manipulation de PDF
    /// </summary>
    public class GDPicturePdfServiceForNotImplemented : IGDPicturePdfService
    {
        #region Constants

        /// <summary>
        /// nom du Service GDPicturePdf non implémenté
        /// </summary>
        public const string DescriptionId = "GDPicturePdfServiceForNotImplemented";

        #endregion


        #region Methods

        /// <summary>
        /// Appel le service GDPicture pour imprimer
        /// </summary>
        /// <param name="filePath">chemin du fichier</param>
        /// <param name="documentName">nom du document</param>
        /// <param name="printerSettings">settings de l'impression</param>
        /// <returns>Résultat de l'impression</returns>
        public BusinessResult Print(string filePath, string documentName, PrinterSettings printerSettings)
        {
            // The arguments are checked even though nothing gets printed, so callers see the same
            // preconditions as with a real service.
            Requires.NotNullOrEmpty(filePath, "filePath");
            Requires.NotNullOrEmpty(documentName, "documentName");

            // The method never throws for a missing implementation; it always returns a result
            // that carries one error, and callers must inspect it.
            BusinessResult result = new BusinessResult();
            result.AddError(BusinessErrorKinds.DocumentManagementRef.GDPicturePdfNotImplemented, Lanlavik.Data.Internal.ResourceTypes.Framework, "DocumentManagement.GDPicturePdf.GDPicturePdfNotImplemented");
            return result;
        }

        #endregion
    }
}

/*
 * Answers every scanner request with a failure. Both IScannerService members are implemented
 * explicitly and forward to private static methods. Each of those returns a new result holding the
 * ScannerNotImplemented error, so callers get an error result instead of an exception, and Scan
 * never returns a file list.
 */
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Resources;
using System.Collections.Generic;
using System.ComponentModel;

namespace Lanlavik.Windows.DocumentManagement.Scanner
{
    /// <summary>
    /// Mode pas encore implémenté dans le scanner courrant
    /// </summary>
    public sealed class InternalScannerForNotImplemented : IScannerService
    {
        #region Constants

        /// <summary>
        /// Description du service de scanner non implémenté
        /// </summary>
        public const string DescriptionId = "ScannerServiceForNotImplemented";
        #endregion

        #region Base Scanner Methods

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public InternalScannerForNotImplemented()
        {
        }

        private static BusinessResult CheckConfiguration()
        {
            // The result starts empty, so the ScannerNotImplemented error added next is its only
            // entry.
            BusinessResult result = new BusinessResult();
            result.AddError(BusinessErrorKinds.DocumentManagementRef.ScannerNotImplemented, ResourceTypes.Framework, "DocumentManagement.Scanner.ScannerNotImplemented");
            return result;
        }

        private static BusinessResult<IEnumerable<string>> Scan()
        {
            // Value is never set, so callers get the error with no list of scanned files at all,
            // not an empty one.
            BusinessResult<IEnumerable<string>> result = new BusinessResult<IEnumerable<string>>();
            result.AddError(BusinessErrorKinds.DocumentManagementRef.ScannerNotImplemented, ResourceTypes.Framework, "DocumentManagement.Scanner.ScannerNotImplemented");
            return result;
        }
        #endregion

        #region Interface IScanner

        /// <summary>
        /// Explicit implementation, so the members can be called only through an IScannerService
        /// reference; the public surface of the class stays empty.
        /// </summary>
        BusinessResult IScannerService.CheckConfiguration()
        {
            return CheckConfiguration();
        }

        BusinessResult<IEnumerable<string>> IScannerService.Scan()
        {
            return Scan();
        }
        #endregion
    }
}

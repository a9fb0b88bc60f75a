using System;

namespace Lanlavik.MicrosoftOffice
{
    /// <summary>
    /// Produits Microsoft Office installés sur le poste : ceux dont l'application COM est
    /// enregistrée.
    /// </summary>
    public static class OfficeProductsInstallationInfos
    {
        private static readonly Lazy<bool> _isExcelLocalInstalled = new Lazy<bool>(() => IsRegistered("Excel.Application"));
        private static readonly Lazy<bool> _isOutlookLocalInstalled = new Lazy<bool>(() => IsRegistered("Outlook.Application"));

        /// <summary>
        /// Indique si Excel est installé sur le poste.
        /// </summary>
        public static bool IsExcelLocalInstalled
        {
            get { return _isExcelLocalInstalled.Value; }
        }

        /// <summary>
        /// Indique si Outlook est installé sur le poste.
        /// </summary>
        public static bool IsOutlookLocalInstalled
        {
            get { return _isOutlookLocalInstalled.Value; }
        }

        private static bool IsRegistered(string progId)
        {
            return Type.GetTypeFromProgID(progId, false) != null;
        }
    }
}

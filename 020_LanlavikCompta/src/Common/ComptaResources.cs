using System.Globalization;
using System.Runtime.Versioning;
using System.Windows;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Column widths are read from application resources on every access. A missing key throws, and
    /// so does a value that is not an integer in invariant format.
    /// </summary>
    public static class ComptaResources
    {
        /// <summary>
        /// Largeur pour la colonne avec un checkbox
        /// </summary>
        public static int DataGridWidthCheckBox
        {
            get { return int.Parse(Application.Current.FindResource("xKeyDataGridLengthCheckBox").ToString()!, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Largeur pour la colonne des comptes
        /// </summary>
        public static int DataGridWidthCompte
        {
            get { return int.Parse(Application.Current.FindResource("xKeyDataGridLengthCompte").ToString()!, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Largeur pour la colonne des numéros de contrat
        /// </summary>
        public static int DataGridWidthNumeroContrat
        {
            get { return int.Parse(Application.Current.FindResource("xKeyDataGridLengthNumeroContrat").ToString()!, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Largeur pour la colonne date
        /// </summary>
        public static int DataGridWidthDate
        {
            get { return int.Parse(Application.Current.FindResource("xKeyDataGridLengthDate").ToString()!, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Largeur pour les montants
        /// </summary>
        public static int DataGridWidthMontant
        {
            get { return int.Parse(Application.Current.FindResource("xKeyDataGridLengthMontant").ToString()!, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Largeur pour les taux
        /// </summary>
        public static int DataGridWidthTaux
        {
            get { return int.Parse(Application.Current.FindResource("xKeyDataGridLengthTaux").ToString()!, CultureInfo.InvariantCulture); }
        }
    }
}

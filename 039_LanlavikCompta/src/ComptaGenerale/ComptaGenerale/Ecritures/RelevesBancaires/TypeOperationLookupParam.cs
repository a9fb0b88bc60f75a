namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    using System.Collections.Generic;
    using Lanlavik.Windows.Lookups;

    /// <summary>
    /// Paramètres du lookup TypeOperation.
    /// </summary>
    public class TypeOperationLookupParam
    {
        /// <summary>
        /// Liste des formats de relevé bancaire.
        /// </summary>
        public List<TypeFormatReleveBancaire> ListeTypeFormat { get; set; }
    }
}

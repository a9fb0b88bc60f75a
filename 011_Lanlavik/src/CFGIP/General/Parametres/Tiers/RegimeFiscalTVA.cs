using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Gère le régime fiscal
    /// </summary>
    public class RegimeFiscalTVA
    {
        #region Propriétés
        /// <summary>
        /// Code fiscal TVA sur ENCAISSEMENT
        /// </summary>
        [Key]
        public string Code
        {
            // Key of the VAT regime; this class has no DataContract.
            get;
            set;
        }

        /// <summary>
        /// Libellé du code fiscal TVA sur ENCAISSEMENT
        /// </summary>
        public string Libelle
        {
            get;
            set;
        }
        #endregion
    }
}

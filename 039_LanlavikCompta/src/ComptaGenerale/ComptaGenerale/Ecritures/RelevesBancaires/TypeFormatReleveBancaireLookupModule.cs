namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Windows.Lookups;

    /// <summary>
    /// Paramètres du lookup TypeFormatReleveBancaire.
    /// </summary>
    public class TypeFormatReleveBancaireParams
    {
        /// <summary>
        /// Les formats qui ne doivent pas apparaître dans le lookup.
        /// </summary>
        public List<TypeFormatReleveBancaire> FormatsNonAffiches
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Module de gestion du Lookup Type de format de relevé bancaire.
    /// </summary>
    public class TypeFormatReleveBancaireLookupModule : EnumLookupModule<TypeFormatReleveBancaireLookupModule, TypeFormatReleveBancaire, TypeFormatReleveBancaireParams>
    {
        /// <summary>
        /// Charge les valeurs du lookup.
        /// </summary>
        /// <returns>Retourne la liste des valeurs du lookup.</returns>
        protected override IEnumerable<TypeFormatReleveBancaire> LoadValues()
        {
            IEnumerable<TypeFormatReleveBancaire> resultat = base.LoadValues();

            // A null or empty exclusion list keeps every format returned by the base class.
            if (this.Params != null && this.Params.Entity != null && this.Params.Entity.FormatsNonAffiches != null && this.Params.Entity.FormatsNonAffiches.HasElement())
            {
                // Except also drops duplicate values and is deferred, so the exclusion list is
                // read when the lookup enumerates the result.
                resultat = resultat.Except(this.Params.Entity.FormatsNonAffiches);
            }

            return resultat;
        }

        /// <summary>
        /// Création d'un objet paramètres pour le lookup.
        /// </summary>
        /// <returns>L'objet paramètres pour le lookup.</returns>
        public override object CreateParams()
        {
            // Starts with an empty exclusion list so callers can add formats to hide without
            // creating the list; as long as it stays empty, every format is shown.
            return new TypeFormatReleveBancaireParams()
            {
                FormatsNonAffiches = new List<TypeFormatReleveBancaire>()
            };
        }
    }
}

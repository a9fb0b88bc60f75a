/*
 * Sets up the revision dossier preference module. It binds CO_PrefRevision,
 * PrefRevisionDataProvider, PrefRevisionAttribute and TypeParametragePrefRevision to the generic
 * PreferenceDossierModuleBase, which does the preference handling. The class itself only turns
 * grouping on and supplies the data provider.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups.Internal;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
    /// <summary>
    /// Classe module de la préférence Révision
    /// </summary>
    public class PrefRevisionModule : PreferenceDossierModuleBase<CO_PrefRevision, PrefRevisionDataProvider,
                                PrefRevisionAttribute, TypeParametragePrefRevision>
    {
        /// <summary>
        /// Constructeur de la classe PrefRevisionModule
        /// </summary>
        public PrefRevisionModule()
            : base()
        {
        }

        /// <summary>
        /// Delegates straight to the base implementation, so the lookup kind chosen for a data type
        /// is the same as in PreferenceDossierModuleBase.
        /// </summary>
        public override Lanlavik.Windows.Lookups.LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TypeParametragePrefRevision preferenceEnum, DynamicCell cellule)
        {
            return base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
        }

        /// <summary>
        /// Also delegates unchanged to the base mapping from preference data type to grid data
        /// type.
        /// </summary>
        public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
        {
            return base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
        }

        /// <summary>Gestion regroupement</summary>
        protected override bool GererRegroupement
        {
            // Always returns true, so the base module's grouping handling is enabled for this
            // preference.
            get { return true; }
        }

        /// <summary>
        ///     Obtient l'instance du fournisseur
        /// </summary>
        /// <value>The fournisseur de données.</value>
        public override PreferenceDataProviderBase<PrefRevisionDataProvider, CO_PrefRevision, PrefRevisionAttribute, TypeParametragePrefRevision, Guid> DataProvider
        {
            // Resolves the provider through InstanceFor using
            // PrefRevisionDataProvider.Description. This happens on every read, since nothing is
            // cached in this class.
            get { return this.InstanceFor(PrefRevisionDataProvider.Description); }
        }
    }
}

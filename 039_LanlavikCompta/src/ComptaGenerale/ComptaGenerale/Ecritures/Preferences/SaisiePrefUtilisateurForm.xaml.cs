/*
 * Holds three cooperating types for general user preferences. A form, a module that supplies the
 * form's data and lookups, and a tree builder that adds the entry to open the form. The form
 * follows the same pattern as the bank statement form: it creates its module and forwards the two
 * parameter events to it. The module binds the generic user-preference base to PrefUtilisateur and
 * adds one lookup kind. The tree builder returns the form proxy's show command and is visible only
 * when the PreferencesGenerales right is Update.
 */
using System;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.DBDescription.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using LookupKinds = Lanlavik.Windows.Lookups.LookupKinds;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    public partial class SaisiePrefUtilisateurForm : UIForm
    {
        #region Constructeur de la classe

        /// <summary>
        /// Crée une nouvelle instance de la classe <see cref="SaisiePrefUtilisateurForm"/>.
        /// </summary>
        public SaisiePrefUtilisateurForm()
        {
            InitializeComponent();
            // Creating the module before subscribing means the handlers can always reach Module.
            InitializeModule();

            PrepareParamChanged += SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged;
            // On each parameter change, the layout is refreshed first and then the module's
            // RubriqueChanged is called.
            ParamChanged += SaisiePrefTransfertsPosteServeurForm_ParamChanged;
        }

        #endregion Constructeur de la classe

        #region Méthode privées de la classe

        private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            Module.PrepareRubriqueChanged(sender, e);
        }

        private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The form's layout is updated before the module reacts to the rubrique that is now
            // shown.
            UpdateLayout();
            Module.RubriqueChanged(sender, e);
        }

        #endregion Méthode privées de la classe

        #region methode

        private void InitializeModule()
        {
            // The factory creates the module, and the base InternalModule holds it for the Module
            // property below.
            InternalModule = UIModuleFactory.CreateModule<SaisiePrefUtilisateurModule>();
        }

        /// <summary>
        /// Récupère le module associé à la <see cref="SaisiePrefUtilisateurForm"/>
        /// </summary>
        public SaisiePrefUtilisateurModule Module
        {
            // A direct cast is used here, so a module of another type throws InvalidCastException
            // instead of giving null.
            get { return (SaisiePrefUtilisateurModule)InternalModule; }
            set { InternalModule = value; }
        }

        #endregion methode
    }

    /// <summary>
    /// Supplies the user-preference base with its provider and grouping, and maps only the
    /// TypeSaisie data type to its own lookup.
    /// </summary>
    public class SaisiePrefUtilisateurModule : PreferenceUtilisateurModuleBase<CO_PrefUtilisateur, UtilisateurPrefDataProvider, PrefUtilisateurAttribute, PrefUtilisateur>
    {
        public override PreferenceDataProviderBase<UtilisateurPrefDataProvider, CO_PrefUtilisateur, PrefUtilisateurAttribute, PrefUtilisateur, Guid> DataProvider
        {
            // The provider instance is looked up through InstanceFor with the Description of the
            // generic provider base.
            get { return InstanceFor<UtilisateurPrefDataProvider>(PreferenceDataProviderBase<UtilisateurPrefDataProvider, CO_PrefUtilisateur, PrefUtilisateurAttribute, PrefUtilisateur, Guid>.Description); }
        }

         public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, PrefUtilisateur preferenceEnum, DynamicCell cellule)
         {
             switch (typeDonnee)
             {
                 case TypeDonneePreference.TypeSaisie:
                     // The preference value is chosen from the TypeSaisie lookup registered under
                     // this key.
                     return LookupKinds.LookupKindsManager.GetKind("CO.ComptaGenerale.Ecritures.Listes.TypeSaisie");
                 default:
                     // All other data types keep the base module's lookup mapping.
                     return base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
             }
         }

        #region Propriétés de la classe

        #region GererRegroupement

        /// <summary>Récupère si la gestion des regroupements est activée</summary>
        protected override bool GererRegroupement => true;

        #endregion GererRegroupement

        #endregion Propriétés de la classe
    }

    /// <summary>
    /// Adds the general user preferences entry to the preference tree.
    /// </summary>
    public class UtilisateurConstructArbre : PrefUtilisateurConstructeurArbreBase
    {
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            // Every rubrique gets the same show command, whatever rubriqueId is passed.
            return UIFormProxy<SaisiePrefUtilisateurFormProxy>.ShowCommand;
        }

        protected override bool EstVisibleInterne
        {
            // Any right other than Update, read-only included, hides this builder's rubriques.
            get { return FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Preferences.PreferencesGenerales) == RightType.Update; }
        }
    }
}

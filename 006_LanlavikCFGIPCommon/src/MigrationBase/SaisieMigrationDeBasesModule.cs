/*
 * Drives a screen listing the databases to migrate, one row per base, where the user chooses an
 * action per base and can attach a licence. Initialise must be called first: it sets the
 * simplified or full display mode, builds the rows from the start parameters, marks bases already
 * known as startup domains, and loads the rows after a service fills in their labels. Static
 * handlers, registered once for every instance, check proposed values for the action and label
 * fields against the rows already loaded. The licence command opens a modal form, checks the
 * licence against the current row's logical name through a domain service, and in simplified mode
 * marks the row for licensing and closes the host window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Text;
using Lanlavik.CFGIP.Common.MigrationBase.SaisieMigrationDeBases;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using System.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common.Rules;
using Vocabulary = Lanlavik.ApplicationResources;
using Application = Lanlavik.Progiciel.Windows.Application;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Windows;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Lanlavik.Progiciel.Startup;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Module de saisie de la manipulation des bases.
    /// </summary>
    public class SaisieMigrationDeBasesModule : UIListModule<BaseMigration, BaseMigrationView>
    {
        #region Properties/Commands description

        /// <summary>
        /// Déclaration de la propriété <see cref="VisibleSiModeSimplifie"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieMigrationDeBasesModule, Visibility> VisibleSiModeSimplifieProperty =
            new ViewValueProperty<SaisieMigrationDeBasesModule, Visibility>("VisibleSiModeSimplifie", Visibility.Collapsed,
                ViewPropertyOptions.None);

        /// <summary>
        /// Déclaration de la propriété <see cref="NonVisibleSiModeSimplifie"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieMigrationDeBasesModule, Visibility> NonVisibleSiModeSimplifieProperty =
            new ViewValueProperty<SaisieMigrationDeBasesModule, Visibility>("NonVisibleSiModeSimplifie", Visibility.Collapsed,
                ViewPropertyOptions.None);

        /// <summary>
        /// Déclaration de la propriété <see cref="Info1"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieMigrationDeBasesModule, string> Info1Property =
            new ViewValueProperty<SaisieMigrationDeBasesModule, string>("Info1", string.Empty,
                ViewPropertyOptions.None);

        /// <summary>
        /// Déclaration de la propriété <see cref="Info2"/>.
        /// </summary>
        public static readonly ViewValueProperty<SaisieMigrationDeBasesModule, string> Info2Property =
            new ViewValueProperty<SaisieMigrationDeBasesModule, string>("Info2", string.Empty,
                ViewPropertyOptions.None);

        /// <summary>
        /// Description de la commande <see cref="OuvrirSaisieLicenceCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieMigrationDeBasesModule> OuvrirSaisieLicenceCommandProperty =
            new ViewCommandProperty<SaisieMigrationDeBasesModule>("OuvrirSaisieLicenceCommand",
                OuvrirSaisieLicenceCommandProperty_Executed);

        /// <summary>
        /// Description de la commande <see cref="EnSavoirPlusCommand"/>.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieMigrationDeBasesModule> EnSavoirPlusCommandProperty =
            new ViewCommandProperty<SaisieMigrationDeBasesModule>("EnSavoirPlusCommand",
                EnSavoirPlusCommandProperty_Execute);

        #endregion

        /// <summary>
        /// Host window kept only in simplified mode; the licence command closes it once a licence
        /// has been attached, and stays null in full mode so that step is skipped.
        /// </summary>
        private IFenetreSaisieCodeLicence _fenetreCodeLicence;

        /// <summary>
        /// Set from the start parameters in Initialise and read by the licence command to decide
        /// whether to change the row's action and close the window.
        /// </summary>
        private bool ModeSimplifie { get; set; }

        /// <summary>
        /// Visibilité des composants quand le mode est simplifié.
        /// </summary>
        public Visibility VisibleSiModeSimplifie
        {
            // Both visibility properties default to Collapsed, so the mode-dependent parts of the
            // form stay hidden until Initialise sets them.
            get { return GetValue(VisibleSiModeSimplifieProperty); }
            set { SetValue(VisibleSiModeSimplifieProperty, value); }
        }

        /// <summary>
        /// Visibilité des composants quand le mode est non simplifié.
        /// </summary>
        public Visibility NonVisibleSiModeSimplifie
        {
            // Always set to the opposite of VisibleSiModeSimplifie, so only one of the two groups
            // of controls is shown.
            get { return GetValue(NonVisibleSiModeSimplifieProperty); }
            set { SetValue(NonVisibleSiModeSimplifieProperty, value); }
        }

        /// <summary>
        /// Information 1.
        /// </summary>
        public string Info1
        {
            // Holds a text resource picked per mode in InitialiserProprietesSelonMode.
            get { return GetValue(Info1Property); }
            set { SetValue(Info1Property, value); }
        }

        /// <summary>
        /// Information 2.
        /// </summary>
        public string Info2
        {
            // Holds the second text resource picked per mode alongside Info1.
            get { return GetValue(Info2Property); }
            set { SetValue(Info2Property, value); }
        }

        /// <summary>
        /// Initialise la classe statique <see cref="SaisieMigrationDeBasesModule"/>.
        /// </summary>
        static SaisieMigrationDeBasesModule()
        {
            // Static subscription: the handlers run for every view of these properties and locate
            // the owning module through e.EntityView.Module, returning no error when that module
            // is of another type.
            BaseMigrationView.ActionSurLaBaseProperty.Changing += ActionSurLaBaseProperty_Changing;
            BaseMigrationView.EtiquetteProperty.Changing += EtiquetteProperty_Changing;
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public SaisieMigrationDeBasesModule(): base()
        {
            // Per-instance subscription so the lookup opened on the action field receives
            // parameters built from this module's current row.
            ActionBaseMigrationLookupModule.LookupEvents[BaseMigrationView.ActionSurLaBaseProperty].Initialize += SaisieMigrationDeBasesModule_Initialize;
        }

        private void SaisieMigrationDeBasesModule_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<ParamLookupActionBaseMigration> e)
        {
            // With no current row the lookup keeps its default parameters.
            if (CurrentItems.CurrentItem != null)
            {
                // A null DejaConvertie is passed on as false, so a row with no value is treated as
                // not yet converted.
                e.Params.DejaConvertie = CurrentItems.CurrentItem.DejaConvertie ?? false;
                if (!String.IsNullOrEmpty(CurrentItems.CurrentItem.DomaineNom))
                {
                    // Only ever set to true here; a row with an empty domain name leaves the
                    // parameter at whatever value it already held.
                    e.Params.DomaineEstRenseigne = true;
                }
            }
        }

        private static void ActionSurLaBaseProperty_Changing(object sender,
            UpdatablePropertyChangingEventArgs<BaseMigration, BaseMigrationView, ActionBaseMigration> e)
        {
            BusinessResult businessResult = new BusinessResult();
            SaisieMigrationDeBasesModule saisieMigrationDeBasesModule = e.EntityView.Module as SaisieMigrationDeBasesModule;

            // Only a proposed ALicencer value is checked; any other action is accepted without
            // looking at the other rows.
            if (saisieMigrationDeBasesModule != null && e.ProposedValue == ActionBaseMigration.ALicencer)
            {
                // Rejects the change if any loaded row already has ALicencer; for example, with
                // base A marked ALicencer, choosing ALicencer on base B adds the NeGerePas error.
                if (saisieMigrationDeBasesModule.CurrentItems.
                        Where(item => item.ActionSurLaBase == ActionBaseMigration.ALicencer).Any())
                {
                    businessResult.AddError(Lanlavik.CFGIP.Common.BusinessErrorKindsCFGIP.NeGerePas, "CFGIP.MigrationDeBase.WarningConvertionMultiBases");
                }
            }
            saisieMigrationDeBasesModule.CheckBusinessResult(businessResult);
        }

        private static void EtiquetteProperty_Changing(object sender,
            UpdatablePropertyChangingEventArgs<BaseMigration, BaseMigrationView, string> e)
        {
            BusinessResult businessResult = new BusinessResult();
            SaisieMigrationDeBasesModule saisieMigrationDeBasesModule = e.EntityView.Module as SaisieMigrationDeBasesModule;

            // The comparison ignores case, so a proposed label "Base1" is refused when a row
            // already holds "BASE1".
            if (saisieMigrationDeBasesModule != null && 
                            saisieMigrationDeBasesModule.CurrentItems.
                                Where(item => string.Equals(item.Etiquette, e.ProposedValue, 
                                    StringComparison.OrdinalIgnoreCase)).Any())
            {
                businessResult.AddError(Lanlavik.CFGIP.Common.BusinessErrorKindsCFGIP.DejaUtilise, "CFGIP.MigrationDeBase.EtiquetteDejaUtilisee");
            }
            saisieMigrationDeBasesModule.CheckBusinessResult(businessResult);
        }

        /// <summary>
        /// Initialise le module en prenant en compte le mode d'utilisation
        /// et en alimentant avec les bases existantes
        /// </summary>
        /// <param name="param">Paramètres de démarrage de l'application</param>
        /// <param name="saisie">Fenêtre de saisie correspondante</param>
        public void Initialise(ParamBaseMigration param, IFenetreSaisieCodeLicence saisie)
        {
            // The mode must be known before InitialiserProprietesSelonMode runs, because that
            // method reads it to pick visibilities and texts.
            ModeSimplifie = param.ModeSimplifie;
            if (ModeSimplifie) _fenetreCodeLicence = saisie;
            InitialiserProprietesSelonMode();

            // Each base starts as not converted with an empty domain name and its logical name as
            // label; the startup loop below overwrites these values for bases found among the
            // domains.
            List<BaseMigration> listeBaseConformeAttendu = param.ListeBases.Select(
                item => new BaseMigration()
                {
                    Nom = item.Nom,
                    Etiquette = item.NomLogique,
                    DomaineNom = String.Empty,
                    DejaConvertie = false,
                    InformationsComplementaires = item.InformationsComplementaires
                }).ToList<BaseMigration>();

            BusinessResult businessResultGetConfig;
             // The startup configuration of the running application supplies the list of domains
             // that are compared against the bases.
             StartupGeneralConfiguration applicationConfig = Lanlavik.Progiciel.Windows.Application.Current.StartupManager.DomainsProvider.GetStartupGeneralConfiguration(Lanlavik.Progiciel.Windows.Application.Current.StartupManager.ApplicationInfoProvider.ApplicationInfo, out businessResultGetConfig);
             CheckBusinessResult(businessResultGetConfig);

            //Les domaines présents dans la liste des domaines du startup ne sont pas forcément des domaines CFGIP (notiamment des domaines cross seasons). On vérifie donc qu'ils correspondent bien à des bases du module de migration.
            if (applicationConfig.ApplicationDomainsList != null && applicationConfig.ApplicationDomainsList.Count() > 0)
            {
                foreach (DomainContextInformation item in applicationConfig.ApplicationDomainsList)
                {
                    // A domain matches the first base whose logical name, computed from its
                    // physical name, equals the domain's database name ignoring case; the matched
                    // row then takes the domain's name and data set label and is marked converted.
                    BaseMigration baseMigration = listeBaseConformeAttendu.Where(bm => string.Equals(RoutineBDDRules.DonneNomLogique(bm.Nom), item.DomainLocation.DataBaseName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                    if (baseMigration != null)
                    {
                        baseMigration.DejaConvertie = true;
                        baseMigration.DomaineNom = item.DomainLocation.Name;
                        baseMigration.Etiquette = item.DataSetLabel;
                    }
                }
            }

            // The service returns the list with its labels filled in; its result is passed to
            // CheckBusinessResult before anything is displayed.
            BusinessResult<List<BaseMigration>> businessResult = ServiceProviderHelper<IMigrationBddService>.Instance.AlimenteLibelleBases(listeBaseConformeAttendu);
            if (CheckBusinessResult(businessResult))
            {
                // The rows are loaded only when CheckBusinessResult returns true, so a failed
                // service call leaves the list without these bases.
                CurrentEntities.LoadFrom(businessResult.Value);
            }
        }

        /// <summary>
        /// Sets all four display properties together, so the form never shows a mix of simplified
        /// and full texts.
        /// </summary>
        private void InitialiserProprietesSelonMode()
        {
            if (ModeSimplifie)
            {
                this.VisibleSiModeSimplifie = Visibility.Visible;
                this.NonVisibleSiModeSimplifie = Visibility.Collapsed;
                this.Info1 = Vocabulary.Instance.GetString("CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm.Info1ModeSimplifie");
                this.Info2 = Vocabulary.Instance.GetString("CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm.Info2ModeSimplifie");
            }
            else
            {
                this.VisibleSiModeSimplifie = Visibility.Collapsed;
                this.NonVisibleSiModeSimplifie = Visibility.Visible;
                this.Info1 = Vocabulary.Instance.GetString("CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm.Info1");
                this.Info2 = Vocabulary.Instance.GetString("CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm.Info2");
            }
        }

        #region Commande OuvrirSaisieLicence

        /// <summary>
        /// Gets la <see cref="ViewCommand" /> <see cref="OuvrirSaisieLicenceCommand"/> de l'instance.
        /// </summary>
        /// <value>
        /// La <see cref="ViewCommand" /> <see cref="OuvrirSaisieLicenceCommand"/> de l'instance.
        /// </value>
        public ViewCommand OuvrirSaisieLicenceCommand
        {
            get { return GetValue(OuvrirSaisieLicenceCommandProperty); }
        }

        private static void OuvrirSaisieLicenceCommandProperty_Executed(object sender,
            ViewCommandExecutedEventArgs<SaisieMigrationDeBasesModule> e)
        {
            // The using block disposes the licence form once the dialog and the steps that follow
            // have finished.
            using (DomainInitializationForm domainInitializationForm = new DomainInitializationForm(false))
            {            
                // Nothing changes unless the user confirms and the form actually produced
                // initialisation data.
                if (domainInitializationForm.ShowDialog() == DialogResult.OK && domainInitializationForm.DomainInitialization != null)
                {
                    // A licence judged incompatible with the current base stops here, and the row
                    // keeps its previous licence data.
                    if (e.EntityView.ControlerLicence(domainInitializationForm.DomainInitialization))
                    {
                        // BeginEdit puts the current row into edit mode before its licence data
                        // and possibly its action are changed.
                        e.EntityView.CurrentItems.CurrentItem.BeginEdit();
                        e.EntityView.CurrentItems.CurrentItem.DomaineInitialisationInfo = domainInitializationForm.DomainInitialization;
                        if (e.EntityView.ModeSimplifie)
                        {
                            // A row marked Supprimer keeps its action, and without a stored host
                            // window nothing is changed or closed.
                            if (e.EntityView.CurrentItems.CurrentItem.ActionSurLaBase != ActionBaseMigration.Supprimer &&
                                e.EntityView._fenetreCodeLicence != null)
                            {
                                e.EntityView.CurrentItems.CurrentItem.ActionSurLaBase = ActionBaseMigration.ALicencer;
                                e.EntityView._fenetreCodeLicence.FermerFenetre();
                            }
                        }
                    }
                }
            }
        }

        private bool ControlerLicence(DomainInitializationInfo domaineInitialisationInfo)
        {
            // With no current row or an empty base name there is nothing to compare, so the method
            // falls through and returns true.
            if (CurrentItems != null && CurrentItems.CurrentItem != null && !string.IsNullOrEmpty(CurrentItems.CurrentItem.Nom))
            {
                // The licence is compared against the logical name derived from the physical base
                // name, the same derivation used when matching startup domains in Initialise.
                string nomLogique = RoutineBDDRules.DonneNomLogique(CurrentItems.CurrentItem.Nom);
                // Every link from the initialisation data down to the licence's domain must be
                // present; if any is null the check is skipped and the result is true.
                if (domaineInitialisationInfo != null && domaineInitialisationInfo.LicenceInfo != null && domaineInitialisationInfo.LicenceInfo.Licence != null && domaineInitialisationInfo.LicenceInfo.Licence.Domain != null)
                {
                    int idDomaineDeLaLicence = domaineInitialisationInfo.LicenceInfo.Licence.Domain.Id;
                    BusinessResult<bool> businessResult = ServiceProviderHelper<IDomaineService>.
                        Instance.EstLicenceDomaineCompatible(idDomaineDeLaLicence, nomLogique);

                    // Only a LicenceIncoherente violation is shown to the user here; the boolean
                    // value is returned whatever violations the result holds.
                    if (businessResult.HasViolations(BusinessErrorKindsCFGIP.LicenceIncoherente))
                    {
                        CheckBusinessResult(businessResult);
                    }

                    return businessResult.Value;
                }
            }

            // Returning true when there is nothing to check lets the command attach the licence
            // without a service call.
            return true;
        }

        #endregion

        #region Commande EnSavoirPlus

        /// <summary>
        /// Gets la <see cref="ViewCommand" /> <see cref="EnSavoirPlusCommand"/> de l'instance.
        /// </summary>
        /// <value>
        /// La <see cref="ViewCommand" /> <see cref="EnSavoirPlusCommand"/> de l'instance.
        /// </value>
        public ViewCommand EnSavoirPlusCommand
        {
            get { return GetValue(EnSavoirPlusCommandProperty); }
        }

        /// <summary>
        /// Opens an external page whose address comes from a text resource.
        /// </summary>
        private static void EnSavoirPlusCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieMigrationDeBasesModule> e)
        {
            string urlEnSavoirPlus = Vocabulary.Instance.GetString("CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm.URLEnSavoirPlus");
            // The resource string is used as a composite format whose first placeholder receives
            // the current client language name in lower case, so a name such as fr-FR is inserted
            // as fr-fr; Process.Start then hands the result to the system to open.
            Process.Start(string.Format(System.Globalization.CultureInfo.CurrentCulture, urlEnSavoirPlus, ClientContext.Current.Language.Name.ToLower(System.Globalization.CultureInfo.CurrentCulture)));
        }

        #endregion
    }
}

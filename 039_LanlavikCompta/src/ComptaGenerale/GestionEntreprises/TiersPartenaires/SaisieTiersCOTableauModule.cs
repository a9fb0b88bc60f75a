/*
 * Drives an editable grid of third parties filtered by role checkboxes (client, supplier,
 * cooperator, employee) and by code, name, phone and postal code or commune. A load goes from the
 * manager's Load event through AppliquerFiltre and LancerChargementTiers to
 * ChargerListeTiersPartenaire, which reads a streamed list from the service and turns it into grid
 * rows before each row's account links are refreshed. A save turns the modified rows into
 * containers and sends them to the streaming service. Four address handlers keep the city and
 * postal code fields in step for French addresses, using four boolean flags so each pair does not
 * re-trigger itself. The filter values are stored as a keyed dictionary for saved views, and a
 * default grid layout is built when no saved one exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCO;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.UIRules;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.Views;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.CFGIP.General;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Progiciel.Data.PostalAddress;
using Lanlavik.Progiciel.PostalAddress;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Reporting.Rendering;
using Lanlavik.Reporting.Windows;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    /// <summary>
    /// Combines the list-with-filter base, which supplies Filtres, CurrentItems and Manager, with
    /// IVueModule so the filter and grid layout can be saved and restored as a view.
    /// </summary>
    public class SaisieTiersCOTableauModule : CFGIPListAvecFiltreModule<TiersCOUI, TiersCOUIView, FiltreTiersPartenaire, FiltreTiersPartenaireView>, IVueModule
    {
        /// <summary>
        /// Identifiant du perimetre du dossier
        /// </summary>
        private Guid _perimetreDossierId;

        /// <summary>
        /// Keys of the dictionary built in VueModule_ConstruireDonneesFiltre. Of these,
        /// ValoriserFiltreParDefaut reads back only ZoneSvgEstClient, so renaming that value
        /// changes which stored entry the client flag is read from.
        /// </summary>
        private const string ZoneSvgCode = "01CODE";
        private const string ZoneSvgNom = "02NOM";
        private const string ZoneSvgCPVille = "03CPVILLE";
        private const string ZoneSvgTelephone = "04TELEPHONE";
        private const string ZoneSvgEstClient = "05CLIENT";
        private const string ZoneSvgEstFournisseur = "06FOURNISSEUR";
        private const string ZoneSvgEstCooperateur = "07COOPERATEUR";
        private const string ZoneSvgEstSalarie = "08SALARIE";
        /// <summary>
        /// Identifies the form and the grid inside the default MainFormatState built by
        /// CreerFormatStateParDefaut.
        /// </summary>
        private const string CodeIdForm = "SaisieTiersTableauUIFormatStateManager";
        private const string NomFormatStateGridTiers = "xDataGridTiersTableau";

        /// <summary>
        /// The handlers below hang on property descriptors reached through the view types rather
        /// than on one instance, so each handler finds the affected instance through e.EntityView.
        /// </summary>
        public SaisieTiersCOTableauModule()
        {
            // Loading always re-runs the filtered read; saving reports success from the merged
            // result of EnregistrerListeTiers.
            this.Manager.LoadExecuted += Manager_LoadExecuted;
            this.Manager.SaveExecuted += Manager_SaveExecuted;

            // Every filter field uses one of the two ValeurFiltreProperty_Changed overloads
            // (string or bool?), so any edit shows the "filter being modified" banner until
            // AppliquerFiltre hides it again.
            FiltreTiersPartenaireView.CodePostalProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreTiersPartenaireView.CodeProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreTiersPartenaireView.CommuneProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreTiersPartenaireView.TelephoneProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreTiersPartenaireView.NomProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreTiersPartenaireView.EstClientProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreTiersPartenaireView.EstCooperateurProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreTiersPartenaireView.EstFournisseurProperty.Changed += ValeurFiltreProperty_Changed;
            FiltreTiersPartenaireView.EstSalarieProperty.Changed += ValeurFiltreProperty_Changed;

            // Uses Changing rather than Changed so the cooperator checkbox can be vetoed before
            // the new value is applied.
            FiltreTiersPartenaireView.EstCooperateurProperty.Changing += EstCooperateurProperty_Changing;

            // Two pairs of handlers: IdVille/IdCodePostal for the main address, and the Complement
            // pair for the distribution office fields.
            AdresseView.IdCodePostalProperty.Changed += IdCodePostalProperty_Changed;
            AdresseView.IdVilleProperty.Changed += IdVilleProperty_Changed;
            AdresseView.ComplementIdCodePostalProperty.Changed += ComplementIdCodePostalProperty_Changed;
            AdresseView.ComplementIdVilleProperty.Changed += ComplementIdVilleProperty_Changed;

            // Each row's validation merges the result of SaisieTiersUIRules.VerifierTiers into the
            // event's business result, so rule violations block the row like built-in checks.
            TiersCOUIView.TiersCOUIViewInstance.Validating += TiersCOUIViewInstance_Validating;
        }

        private void TiersCOUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<TiersCOUI, TiersCOUIView> e)
        {
            e.BusinessResult.Merge(SaisieTiersUIRules.VerifierTiers(e.EntityView, null, false));
        }

        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            AppliquerFiltre();
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // CheckBusinessResult decides success. When nothing was modified,
            // EnregistrerListeTiers makes no service call.
            e.Success = CheckBusinessResult(EnregistrerListeTiers());
        }

        private void ValeurFiltreProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreTiersPartenaire, FiltreTiersPartenaireView, string> e)
        {
            // A cleared text field (null) marks the event handled; the banner is shown either way.
            if (e.CurrentValue == null)
            {
                e.Handled = true;
            }

            AfficherNotificationFiltreEnModification();
        }

        private void ValeurFiltreProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltreTiersPartenaire, FiltreTiersPartenaireView, bool?> e)
        {
            // Same as the string overload, for the nullable checkboxes: a null value marks the
            // event handled.
            if (!e.CurrentValue.HasValue)
            {
                e.Handled = true;
            }

            AfficherNotificationFiltreEnModification();
        }

        private void EstTableauEnModificationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<TiersCOUI>, SaisieTiersCOTableauModule, bool> e)
        {
            // Acts only when the current value is true and the list has an edit in progress. Yes
            // saves through the default save, No cancels the edits, and any other answer cancels
            // the property change so edit mode stays as it was.
            if (e.CurrentValue && this.CurrentItems.IsEditing)
            {
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Yes:
                        Manager.SaveExecutedDefault(sender);
                        break;
                    case MessageBoxResult.No:
                        Manager.CancelExecutedDefault(sender);
                        break;
                    default:
                        e.CancelValue = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Permet de valoriser le champ commune de l'adresse en fonction du champ codePostal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IdVilleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e)
        {
            // Runs only for French addresses (Pays compared case-insensitively with the France
            // data value), and is skipped while IdCodePostalProperty_Changed is itself assigning
            // IdVille.
            if (string.Equals(e.EntityView.Pays, EnumHelper.GetDataValue(TargetCountries.France), StringComparison.OrdinalIgnoreCase)
                && !this.EstModifieIdCodePostal)
            {
                var br = new Lanlavik.Data.BusinessResult();
                // The new IdVille value is used as the CityId of the lookup. Commune, postal code
                // and INSEE code are all taken from the returned city.
                var cp = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).GetCity(new LocationFilter() { CityId = e.CurrentValue }, out br);
                // Nothing is copied unless CheckBusinessResult accepts the lookup result, so a
                // failed lookup leaves the address as it was.
                if (e.EntityView.CheckBusinessResult(br))
                {
                    e.EntityView.Commune = cp.Name;
                    e.EntityView.CodePostal = cp.PostalCode;
                    e.EntityView.CodeInseeCommune = cp.Code;
                    // Works out the postal code identifier matching the city's postal code.
                    // IdCodePostal is rewritten only if it differs, which avoids a needless change
                    // event.
                    string monIdCodePostal = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>((CFGIPAdresseDataProvider.AppDescription)).DonneIdCodePostal(cp.PostalCode, out br);
                    if (!string.Equals(e.EntityView.IdCodePostal, monIdCodePostal))
                    {
                        // EstModifieIdVille is raised only for the duration of this assignment.
                        // When IdCodePostalProperty_Changed runs for this assignment, it then
                        // skips its lookup instead of rewriting Commune and IdVille in turn.
                        this.EstModifieIdVille = true;
                        e.EntityView.IdCodePostal = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>((CFGIPAdresseDataProvider.AppDescription)).DonneIdCodePostal(cp.PostalCode, out br);
                        this.EstModifieIdVille = false;
                    }
                }
            }
        }

        /// <summary>
        /// RMA1554 : Permet de valoriser le champ commune de l'adresse en fonction du champ IdCodePostal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IdCodePostalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e)
        {
            // Mirror of IdVilleProperty_Changed for a change of IdCodePostal. It is French
            // addresses only, and skipped while IdVilleProperty_Changed is assigning IdCodePostal.
            if (string.Equals(e.EntityView.Pays, EnumHelper.GetDataValue(TargetCountries.France), StringComparison.OrdinalIgnoreCase)
                && !this.EstModifieIdVille)
            {
                var br = new Lanlavik.Data.BusinessResult();
                var cp = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).GetCity(new LocationFilter() { CityId = e.CurrentValue }, out br);
                if (e.EntityView.CheckBusinessResult(br))
                {
                    // The INSEE code and postal code are always refreshed. Commune and IdVille
                    // change only when the returned city name differs from the current commune.
                    e.EntityView.CodeInseeCommune = cp.Code;
                    e.EntityView.CodePostal = cp.PostalCode;
                    if (!string.Equals(e.EntityView.Commune, cp.Name))
                    {
                        e.EntityView.Commune = cp.Name;
                        // Guard raised around the IdVille assignment so IdVilleProperty_Changed,
                        // when raised by it, skips its work and does not loop back here.
                        this.EstModifieIdCodePostal = true;
                        e.EntityView.IdVille = cp.Id;
                        this.EstModifieIdCodePostal = false;
                    }
                }
            }
        }

        /// <summary>
        /// Permet de valoriser le champ commetplément commune l'adresse en fonction du champ complément idCode postal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComplementIdVilleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e)
        {
            // Same pattern as IdVilleProperty_Changed, applied to the distribution office commune
            // and postal code. No INSEE code is kept for these fields.
            if (string.Equals(e.EntityView.Pays, EnumHelper.GetDataValue(TargetCountries.France), StringComparison.OrdinalIgnoreCase)
                && !this.EstModifieComplementIdCodePostal)
            {
                var br = new Lanlavik.Data.BusinessResult();
                var cp = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).GetCity(new LocationFilter() { CityId = e.CurrentValue }, out br);
                if (e.EntityView.CheckBusinessResult(br))
                {
                    e.EntityView.CommuneBureauDistrib = cp.Name;
                    e.EntityView.CodePostalBureauDistrib = cp.PostalCode;
                    string monIdCodePostal = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>((CFGIPAdresseDataProvider.AppDescription)).DonneIdCodePostal(cp.PostalCode, out br);
                    // Only a differing identifier is written back, under
                    // EstModifieComplementIdVille, so ComplementIdCodePostalProperty_Changed skips
                    // its lookup for this assignment.
                    if (!string.Equals(e.EntityView.ComplementIdCodePostal, monIdCodePostal))
                    {
                        this.EstModifieComplementIdVille = true;
                        e.EntityView.ComplementIdCodePostal = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>((CFGIPAdresseDataProvider.AppDescription)).DonneIdCodePostal(cp.PostalCode, out br);
                        this.EstModifieComplementIdVille = false;
                    }
                }
            }
        }

        /// <summary>
        /// Permet de valoriser le champ complément commune de l'adresse en fonction du champ complément codePostal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComplementIdCodePostalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e)
        {
            // Counterpart of ComplementIdVilleProperty_Changed, skipped while that handler is
            // assigning ComplementIdCodePostal.
            if (string.Equals(e.EntityView.Pays, EnumHelper.GetDataValue(TargetCountries.France), StringComparison.OrdinalIgnoreCase)
                && !this.EstModifieComplementIdVille)
            {
                var br = new Lanlavik.Data.BusinessResult();
                var cp = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).GetCity(new LocationFilter() { CityId = e.CurrentValue }, out br);
                if (e.EntityView.CheckBusinessResult(br))
                {
                    e.EntityView.CodePostalBureauDistrib = cp.PostalCode;
                    // The distribution office commune and ComplementIdVille are rewritten only
                    // when the city name changed, with EstModifieComplementIdCodePostal raised
                    // around the IdVille assignment.
                    if (!string.Equals(e.EntityView.CommuneBureauDistrib, cp.Name))
                    {
                        e.EntityView.CommuneBureauDistrib = cp.Name;
                        this.EstModifieComplementIdCodePostal = true;
                        e.EntityView.ComplementIdVille = cp.Id;
                        this.EstModifieComplementIdCodePostal = false;
                    }
                }
            }
        }

        private void EstCooperateurProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<FiltreTiersPartenaire, FiltreTiersPartenaireView, bool?> e)
        {
            // The handler does not look at the new value, so checking and unchecking are both
            // refused with a warning when the company's legal category is not a cooperative.
            if (!this.GererCooperateur(e))
            {
                e.CancelValue = true;
                DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.CooperateurIndisponible"), MessageBoxButton.OK);
            }
        }

        protected override FiltreTiersPartenaire CreerFiltreEntity()
        {
            FiltreTiersPartenaire filtre = new FiltreTiersPartenaire();

            // The module owner must be initialised first, because ValoriserFiltreParDefaut reads
            // VueModule.DonnerFiltreParDefaut.
            VueModule.InitializeModuleOwner(this, null, true, true);
            ValoriserFiltreParDefaut(filtre);

            // In Partenaire mode only the file's perimeter tiers are requested. The
            // individual-version flag is set in every mode except Prestataire and Partenaire.
            filtre.UniquementTiersDuPerimetreDossier = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Partenaire;
            filtre.EstVersionIndividuelle = ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Prestataire && ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Partenaire;

            // Charger EntrepriseId par défaut. Le critère entrepriseId doit toujours être valoriser. 
            filtre.EntrepriseId = UIContextBase<EntreeComptaUIContext>.GetContext(this).IdEntreprise;
            return filtre;
        }

        protected override void ReinitialiserFiltre()
        {
            // After the base reset, the default client flag from the view is applied again to the
            // filter entity.
            base.ReinitialiserFiltre();

            this.ValoriserFiltreParDefaut(Filtres.Entity);

            // Lors du changement du domaine, le filtre est réinitialisé et les checkbox ne se rafraichissent pas. -> le faire ici
            this.Filtres.EstClient = Filtres.Entity.EstClient;
            this.Filtres.EstFournisseur = Filtres.Entity.EstFournisseur;
            this.Filtres.EstCooperateur = Filtres.Entity.EstCooperateur;
            this.Filtres.EstSalarie = Filtres.Entity.EstSalarie;

            // Commits any open edit on the filter before it is refreshed and reloaded.
            if (this.Filtres.IsEditing)
            {
                this.Filtres.EndEdit();
            }
            this.Filtres.Refresh();
            this.AppliquerFiltre();
        }

        /// <summary>
        /// Reads the view's default filter. Only the client flag is taken from it, defaulting to
        /// true, so a view with no stored filter starts with "Client" checked.
        /// </summary>
        public void ValoriserFiltreParDefaut(FiltreTiersPartenaire filtre)
        {
            Dictionary<string, string> dictionnaire = this.VueModule.DonnerFiltreParDefaut();
            // A missing dictionary becomes an empty one, so the lookup gets a dictionary and the
            // true default applies.
            if (dictionnaire == null)
            {
                dictionnaire = new Dictionary<string, string>();
            }

            // Activation de l'option "Client"
            filtre.EstClient = VueHelper.ValeurFiltre(ZoneSvgEstClient, dictionnaire, true);
        }

        /// <summary>
        /// Hides the "filter modified" banner, since the grid now reflects the filter, then loads
        /// under a wait status.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            this.BandeauInformationDisplayMode = DataInformationBlockDisplayMode.None;

            Wait.EnableWaitStatus();
            try
            {
                this.LancerChargementTiers();
            }
            finally
            {
                // In finally so the wait status is cleared even when the load throws.
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Works on the filter's in-progress values (UpdatingEntity) and changes them in place. For
        /// example, "75001" parses and stays as the postal code, while "Lyon" fails to parse and
        /// moves to Commune with CodePostal set to an empty string. A null value or a number too
        /// large for an int also moves to Commune.
        /// </summary>
        private FiltreTiersPartenaire InitialiserCodePostalEtCommuneFiltre()
        {
            FiltreTiersPartenaire filtre = this.Filtres.UpdatingEntity;
            int numero;
            //Si le code postal saisi n'est pas numérique alors on le prend comme commune
            if (!int.TryParse(filtre.CodePostal, out numero))
            {
                filtre.Commune = filtre.CodePostal;
                filtre.CodePostal = string.Empty;
            }
            return filtre;
        }

        public void AfficherNotificationFiltreEnModification()
        {
            // Sets the mode only when it differs, so repeated keystrokes do not raise repeated
            // change notifications.
            if (this.BandeauInformationDisplayMode != DataInformationBlockDisplayMode.Information)
            {
                this.BandeauInformationDisplayMode = DataInformationBlockDisplayMode.Information;
            }
        }

        public override void OnInitialized()
        {
            // Order: the Changing handler is attached before the first load. LoadExecutedDefault
            // then fires Manager_LoadExecuted, which runs AppliquerFiltre, and the filter panel
            // opens unfolded.
            base.OnInitialized();
            EstTableauEnModificationProperty.Changing += this.EstTableauEnModificationProperty_Changing;
            this.Manager.LoadExecutedDefault(this);
            this.EstFiltreDeplie = true;
            this.VueModule.ConstruireDonneesFiltre += VueModule_ConstruireDonneesFiltre;
            //Remettre à false la propriété servant mettre à jour les champs sur la vue
            EstModifieIdCodePostal = false;
            EstModifieIdVille = false;
            EstModifieComplementIdCodePostal = false;
            EstModifieComplementIdVille = false;
        }

        #region "propriétés module"

        /// <summary>
        /// Re-entry guards for the address handlers. Each is true only while its paired handler
        /// assigns one field, and is false the rest of the time.
        /// </summary>
        public bool EstModifieIdCodePostal { get; set; }
        public bool EstModifieIdVille { get; set; }
        public bool EstModifieComplementIdCodePostal { get; set; }
        public bool EstModifieComplementIdVille { get; set; }
        /// <summary>
        /// Resolved through InstanceFor on every access, and not cached.
        /// </summary>
        public ContextDossierCourant ContexteDossier
        {
            get
            {
                return this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
            }
        }
        public Guid ExerciceId
        {
            get
            {
                return ContexteDossier.ExerciceParDefaut.Id;
            }
        }
        /// <summary>
        /// This exercise identifier, not ExerciceId, is the one passed to RafraichirCompteCompta
        /// when loading rows.
        /// </summary>
        public Guid ExerciceIdAffichageInfoLienCompte
        {
            get
            {
                return ContexteDossier.IdentifiantExerciceParDefaut;
            }
        }

        public Guid DossierId
        {
            get
            {
                return ContexteDossier.DossierCourant.Id;
            }
        }

        /// <summary>
        /// Lazily read from the perimeter service for the current domain and file. A failed read or
        /// a null value leaves the cache empty, so the empty Guid is returned and the next access
        /// tries again.
        /// </summary>
        public Guid PerimetreDossierId
        {
            get
            {
                if (_perimetreDossierId.IsNullOrEmpty())
                {
                    BusinessResult<Perimetre> perimetreResult = ServiceProviderHelper<CFGIP.Common.IPerimetreService>.Instance.LirePerimetreDossier(UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine, ContexteDossier.DossierCourant.Id);

                    if (CheckBusinessResult(perimetreResult) && perimetreResult.Value != null)
                    {
                        _perimetreDossierId = perimetreResult.Value.Id;
                    }
                }
                return _perimetreDossierId;
            }
        }

        public CompteDataProvider CompteProvider
        {
            get
            {
                return this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description);
            }
        }

        #endregion

        #region "propriétés de la vue"

        /// <summary>
        /// View property holding the grid's edit mode. It is toggled by ModifierTableauCommand and
        /// guarded by EstTableauEnModificationProperty_Changing.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<TiersCOUI>>.ViewValueProperty<SaisieTiersCOTableauModule, bool> EstTableauEnModificationProperty =
            new ViewBase<ListOfEntities<TiersCOUI>>.ViewValueProperty<SaisieTiersCOTableauModule, bool>("EstTableauEnModification");
        /// <summary>
        /// Obtient ou définie la valeur de la propriété "EstTableauEnModification"
        /// </summary>
        public bool EstTableauEnModification
        {
            get
            {
                return this.GetValue<bool>(EstTableauEnModificationProperty);
            }
            set
            {
                this.SetValue<bool>(EstTableauEnModificationProperty, value);
            }
        }

        /// <summary>
        /// Retourne le droit de modification applicable au tableau.
        /// </summary>
        [DependOn("EstTableauEnModification")]
        public RightType DroitModificationTableau
        {
            get
            {
                if (this.EstTableauEnModification)
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        /// <summary>
        /// Whether the filter panel is unfolded. OnInitialized sets it to true.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<TiersCOUI>>.ViewValueProperty<SaisieTiersCOTableauModule, bool> EstFiltreDeplieProperty =
        new ViewBase<ListOfEntities<TiersCOUI>>.ViewValueProperty<SaisieTiersCOTableauModule, bool>("EstFiltreDeplie");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété "EstFiltreDeplie"
        /// </summary>
        public bool EstFiltreDeplie
        {
            get
            {
                return this.GetValue<bool>(EstFiltreDeplieProperty);
            }
            set
            {
                this.SetValue<bool>(EstFiltreDeplieProperty, value);
            }
        }

        /// <summary>
        /// Propriété BandeauInformationDisplayMode.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<TiersCOUI>>.ViewValueProperty<SaisieTiersCOTableauModule, DataInformationBlockDisplayMode> BandeauInformationDisplayModeProperty =
            new ViewBase<ListOfEntities<TiersCOUI>>.ViewValueProperty<SaisieTiersCOTableauModule, DataInformationBlockDisplayMode>("BandeauInformationDisplayMode");
        /// <summary>
        /// Obtient ou définit la valeur de la propriété "BandeauInformationDisplayMode"
        /// </summary>
        public DataInformationBlockDisplayMode BandeauInformationDisplayMode
        {
            get
            {
                return GetValue<DataInformationBlockDisplayMode>(BandeauInformationDisplayModeProperty);
            }
            set
            {
                SetValue<DataInformationBlockDisplayMode>(BandeauInformationDisplayModeProperty, value);
            }
        }

        private DelegateCommand _imprimerCommand;
        /// <summary>
        /// Created on the first read, then the same instance is returned.
        /// </summary>
        public DelegateCommand ImprimerCommand
        {
            get
            {
                if (_imprimerCommand == null)
                {
                    _imprimerCommand = new DelegateCommand("ImprimerCommand", typeof(SaisieTiersCOTableauModule), new Action<object>(this.ImprimerCommand_Execute), new IExtendedInputGesture[0]);
                }
                return _imprimerCommand;
            }
        }

        private void ImprimerCommand_Execute(object parameter)
        {
            // Anything other than an ExtendedDataGrid, including null, is ignored.
            ExtendedDataGrid extendedDataGrid = parameter as ExtendedDataGrid;
            if (extendedDataGrid != null)
            {
                ImprimerDataGrid(extendedDataGrid);
            }
        }

        public static void ImprimerDataGrid(ExtendedDataGrid dataGrid)
        {
            // Builds a report from the grid and shows it as a dialog.
            ExtendedDataGridReportManager extendedDataGridReportManager = new ExtendedDataGridReportManager(dataGrid);
            extendedDataGridReportManager.ShowDialog();
        }

        /// <summary>
        /// Obtient la commande permettant de modifier le tableau.
        /// </summary>
        public ViewCommand ModifierTableauCommand
        {
            get
            {
                return this.GetValue<ViewCommand>(ModifierTableauCommandProperty);
            }
        }

        /// <summary>
        /// Static command descriptor. The handler reaches the module through e.EntityView.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<TiersCOUI>>.ViewCommandProperty<SaisieTiersCOTableauModule> ModifierTableauCommandProperty =
            new ViewBase<ListOfEntities<TiersCOUI>>.ViewCommandProperty<SaisieTiersCOTableauModule>("ModifierTableauCommand", ModifierTableauCommandProperty_Execute);
        /// <summary>
        /// Appelle l'action associée à la commande "ModifierTableauCommand".
        /// </summary>
        /// <param name="sender">Objet envoyant le message.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private static void ModifierTableauCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieTiersCOTableauModule> e)
        {
            // Toggles edit mode only when no parameter is given; a non-null parameter does
            // nothing. Leaving edit mode passes through the Changing handler, which can refuse it.
            if (e.Parameter == null)
            {
                e.EntityView.EstTableauEnModification = !e.EntityView.EstTableauEnModification;
            }
        }

        #endregion

        #region "Méthodes"

        /// <summary>
        /// Returns false when there is no company, no description or no legal category code, or
        /// when the category read fails or finds nothing. It returns true only when the category's
        /// short label is judged to be a cooperative.
        /// </summary>
        private bool GererCooperateur(UpdatablePropertyChangingEventArgs<FiltreTiersPartenaire, FiltreTiersPartenaireView, bool?> e)
        {
            bool resultat = false;

            Entreprise entreprise = this.ContexteDossier.Entreprise;
            // A missing company or description gives an empty code, which skips the lookup.
            string codeInseeCategorieJuridique = entreprise != null && entreprise.Description != null ? entreprise.Description.CategorieJuridique : string.Empty;

            if (!codeInseeCategorieJuridique.IsNullOrEmpty())
            {
                BusinessResult<CategorieJuridique> categorieJuridiquebr = this.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireCategorieJuridique(new CategorieJuridique() { CodeInsee = codeInseeCategorieJuridique });

                if (e.EntityView.CheckBusinessResult(categorieJuridiquebr) && categorieJuridiquebr.Value != null)
                {
                    resultat = Lanlavik.CFGIP.General.Rules.Parametres.Tiers.CategorieJuridiqueRules.DeterminerCategJuridiqueCorrespondCooperative(categorieJuridiquebr.Value.LibelleCourt);
                }
            }

            return resultat;
        }

        private void LancerChargementTiers()
        {
            BusinessResult<List<TiersCOUI>> resultats;
            FiltreTiersPartenaire filtre = InitialiserCodePostalEtCommuneFiltre();

            // When no role is checked, nothing is read and the grid keeps its current rows.
            if (filtre.EstClient || filtre.EstCooperateur || filtre.EstFournisseur || filtre.EstSalarie)
            {
                resultats = ChargerListeTiersPartenaire(filtre, this.PerimetreDossierId);
                if (CheckBusinessResult(resultats) && resultats.Value != null)
                {
                    // Replaces the grid contents. Each row's accounting links are then refreshed
                    // and its registration fields initialised.
                    this.CurrentEntities.LoadFrom(resultats.Value);

                    foreach (SaisieTiersCO.TiersCOUIView monView in CurrentItems)
                    {
                        foreach (InfoComptaCOUIView uneInfoCompta in monView.ListeInfoComptable)
                        {
                            // Each refresh result is checked on its own. The return value is
                            // ignored, so one failure does not stop the loop.
                            CheckBusinessResult(SaisieTiersUIRules.RafraichirCompteCompta(uneInfoCompta, DossierId, ExerciceIdAffichageInfoLienCompte, CompteProvider));
                        }

                        SaisieTiersUIRules.InitialiserImmatriculation(monView, false);
                    }
                }
                else
                {
                    // A failed read or a result without a value empties the grid.
                    this.CurrentEntities.LoadFrom(new List<TiersCOUI>());
                }
            }
        }
        private BusinessResult<List<TiersCOUI>> ChargerListeTiersPartenaire(CFGIP.General.Parametres.Tiers.FiltreTiersPartenaire filtre, Guid perimetreId)
        {
            BusinessResult<List<TiersCOUI>> retour;
            // The filter (already adjusted for postal code or commune) and the perimeter go to the
            // service in one streaming request.
            FiltreTiersPartenaireStreaming streaming = new FiltreTiersPartenaireStreaming() { Filtre = filtre, PerimetreId = perimetreId };
            List<ConteneurSaisieTiers> listeConteneurStreaming = new List<ConteneurSaisieTiers>();

            var serviceConsultation = ServiceProviderHelper<ITiersServiceStreaming>.Instance;
            try
            {
                using (StreamResponse responseStream = serviceConsultation.ChargerListeTiersPartenaire(streaming))
                {
                    // A successful response that still carries a DonneeIncorrecte violation leads
                    // to a confirmation prompt. On OK the stream is read anyway; otherwise the
                    // list stays empty.
                    if (responseStream.Br.IsSuccess && responseStream.Br.HasViolations(COBusinessErrorKinds.DonneeIncorrecte))
                    {
                        if (DialogBox.Confirm("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOTableauForm.ErreurNombreTiers") == MessageBoxResult.OK)
                        {
                            // The stream is read inside the using block, before the response is
                            // disposed.
                            DataContractSerializer formatter = new DataContractSerializer(typeof(List<ConteneurSaisieTiers>));
                            listeConteneurStreaming = (List<ConteneurSaisieTiers>)formatter.ReadObject(responseStream.Stream);
                        }
                    }
                    else if (CheckBusinessResult(responseStream.Br))
                    {
                        DataContractSerializer formatter = new DataContractSerializer(typeof(List<ConteneurSaisieTiers>));
                        listeConteneurStreaming = (List<ConteneurSaisieTiers>)formatter.ReadObject(responseStream.Stream);
                    }
                }

                // An empty list gives a BusinessResult without a value, which
                // LancerChargementTiers treats as "empty the grid". The response's own result is
                // not carried into the return value.
                if (listeConteneurStreaming.HasElement())
                {
                    retour = SaisieTiersUITransformation.ListeConteneurSaisieTiersVersListeTiersCOUI(listeConteneurStreaming, perimetreId);
                }
                else
                {
                    retour = new BusinessResult<List<TiersCOUI>>();
                }
            }
            finally
            {
                // In finally so the streaming service is released even when reading or
                // deserialising throws.
                serviceConsultation.LibererServiceStreaming();
            }

            return retour;
        }

        /// <summary>
        /// Only rows in ModifiedEntities are sent. The conversion result is merged first, and the
        /// service is called only when conversion succeeded and produced at least one container.
        /// The service result is then merged into the same result.
        /// </summary>
        private BusinessResult EnregistrerListeTiers()
        {
            BusinessResult retour = new BusinessResult();
            BusinessResult<List<ConteneurSaisieTiers>> lstConteneurSaisieTiersResult = SaisieTiersUITransformation.ListeTiersCOUIVersListeConteneurSaisieTiers(this.ModifiedEntities.ToList());
            retour.Merge(lstConteneurSaisieTiersResult);
            if (retour.IsSuccess && lstConteneurSaisieTiersResult.Value != null && lstConteneurSaisieTiersResult.Value.HasElement())
            {
                ConteneurSaisieTiersStreaming conteneurStreaming = new ConteneurSaisieTiersStreaming() { ListeConteneurSaisieTiers = lstConteneurSaisieTiersResult.Value };
                retour.Merge(ServiceProviderHelper<ITiersServiceStreaming>.Instance.EnregistrerListeTiersAvecRattachement(conteneurStreaming));
            }
            return retour;
        }

        #endregion

        #region ContextMenu

        public void OuvrirParametrageTiers(object sender)
        {
            // With no row selected the form opens empty. Otherwise it opens on the selected tiers,
            // identified by its Id and role.
            if (this.CurrentItems.CurrentItem == null)
            {
                UIFormProxy<SaisieTiersCOFormProxy>.Instance.Show();
            }
            else
            {
                var contexte = new ContexteInformationTiersCO(new TiersCOParam()
                {
                    TiersId = this.CurrentItems.CurrentItem.Id,
                    Role = this.CurrentItems.CurrentItem.RoleTiersId
                });
                UIFormProxy<SaisieTiersCOFormProxy>.Instance.Show(contexte);
            }
        }

        #endregion

        #region IVueModule Membres

        public VueModule VueModule
        {
            // Resolved through InstanceFor on each access.
            get { return this.InstanceFor<VueModule>(Transverses.Vues.VueModule.DefaultDescription); }
        }

        public string CodeFenetre
        {
            get { return CstVueCodeFenetre.SaisieTiersTableau; }
        }

        /// <summary>
        /// Gives the view module the business form and subscribes three of its events.
        /// ConstruireDonneesFiltre is subscribed in OnInitialized instead.
        /// </summary>
        public void BrancherVueModule(UIForm uiFormMetier)
        {
            VueModule.ActualiserUIFormMetier(uiFormMetier);
            VueModule.ConstruireMainFormatState += VueModule_ConstruireMainFormatState;
            VueModule.ChargerFiltreVue += VueModule_ChargerFiltreVue;
            VueModule.FaireApresReinitialiserVue += VueModule_FaireApresReinitialiserVue;
        }

        private void VueModule_ChargerFiltreVue(object sender, ConstruireDonneesFiltreEventArgs e)
        {
            // The event data is not read here. The client flag comes from
            // VueModule.DonnerFiltreParDefaut, and the grid is then reloaded.
            this.ValoriserFiltreParDefaut(Filtres.Entity);

            this.AppliquerFiltre();
        }

        private void VueModule_FaireApresReinitialiserVue(object sender, EventArgs e)
        {
            // Resetting the view resets the filter, which also reloads the grid.
            this.ReinitialiserFiltre();
        }

        void VueModule_ConstruireDonneesFiltre(object sender, ConstruireDonneesFiltreEventArgs e)
        {
            // Builds a fresh dictionary of eight entries, keyed by the zone constants.
            e.DictionnaireDonnees = new Dictionary<string, string>();
            e.DictionnaireDonnees.Add(ZoneSvgCode, VueHelper.Serialiser<string>(this.Filtres.Code));
            // One entry holds the postal code, or the commune when the postal code is null. An
            // empty postal code is stored as is.
            e.DictionnaireDonnees.Add(ZoneSvgCPVille, VueHelper.Serialiser<string>(this.Filtres.CodePostal == null ? this.Filtres.Commune : this.Filtres.CodePostal));
            e.DictionnaireDonnees.Add(ZoneSvgNom, VueHelper.Serialiser<string>(this.Filtres.Nom));
            e.DictionnaireDonnees.Add(ZoneSvgTelephone, VueHelper.Serialiser<string>(this.Filtres.Telephone));
            e.DictionnaireDonnees.Add(ZoneSvgEstClient, VueHelper.Serialiser<bool?>(this.Filtres.EstClient));
            e.DictionnaireDonnees.Add(ZoneSvgEstCooperateur, VueHelper.Serialiser<bool?>(this.Filtres.EstCooperateur));
            e.DictionnaireDonnees.Add(ZoneSvgEstFournisseur, VueHelper.Serialiser<bool?>(this.Filtres.EstFournisseur));
            e.DictionnaireDonnees.Add(ZoneSvgEstSalarie, VueHelper.Serialiser<bool?>(this.Filtres.EstSalarie));
        }


        void VueModule_ConstruireMainFormatState(object sender, MainFormatStateApresChargementEventArgs e)
        {
            // Uses the saved layout when it can be extracted, and the default layout when
            // extraction gives null.
            MainFormatState fs = VueHelper.ExtraireFormatState(e.ValeurSerialisee);

            if (fs == null)
            {
                fs = CreerFormatStateParDefaut();
            }

            e.FormatState = fs;
        }

        /// <summary>
        /// Builds a single-grid layout under CodeIdForm. Each column gets a name, a visibility
        /// (VisibleAuDemarrage or VisibleSection) and a width.
        /// </summary>
        private static MainFormatState CreerFormatStateParDefaut()
        {
            // Création du state par défaut du dataGrid
            MainFormatState valeurFinale = new MainFormatState()
            {
                FormatStates = new List<FormatStateElementBase>(),
                IdForm = CodeIdForm
            };

            ExtendedDataGridFormatState dataGridFS = new ExtendedDataGridFormatState();
            dataGridFS.Name = NomFormatStateGridTiers;
            dataGridFS.ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>();

            // Format state des colonnes
            dataGridFS.ColumnFormatStates.Add("x01ColCode", EnumVisibiliteColonne.VisibleAuDemarrage, 80);
            dataGridFS.ColumnFormatStates.Add("x02ColRole", EnumVisibiliteColonne.VisibleAuDemarrage, 80);
            dataGridFS.ColumnFormatStates.Add("x03TypeDenominationLookup", EnumVisibiliteColonne.VisibleAuDemarrage, 120);
            dataGridFS.ColumnFormatStates.Add("x04ColFormeJuridiqueLookup", EnumVisibiliteColonne.VisibleAuDemarrage, 90);
            dataGridFS.ColumnFormatStates.Add("x05ColDenomination", EnumVisibiliteColonne.VisibleAuDemarrage, 120);
            dataGridFS.ColumnFormatStates.Add("x06ColNomCommercial", EnumVisibiliteColonne.VisibleAuDemarrage, 120);
            dataGridFS.ColumnFormatStates.Add("x07ColTitreLookup", EnumVisibiliteColonne.VisibleAuDemarrage, 50);
            dataGridFS.ColumnFormatStates.Add("x08ColNom", EnumVisibiliteColonne.VisibleAuDemarrage, 100);
            dataGridFS.ColumnFormatStates.Add("x09ColPrenom", EnumVisibiliteColonne.VisibleAuDemarrage, 100);
            dataGridFS.ColumnFormatStates.Add("x10ColAdresse", EnumVisibiliteColonne.VisibleAuDemarrage, 200);
            dataGridFS.ColumnFormatStates.Add("x11ColComplement", EnumVisibiliteColonne.VisibleAuDemarrage, 200);
            dataGridFS.ColumnFormatStates.Add("x12ColCodePostalLookup", EnumVisibiliteColonne.VisibleAuDemarrage, 70);
            dataGridFS.ColumnFormatStates.Add("x13ColCommuneLookup", EnumVisibiliteColonne.VisibleAuDemarrage, 200);
            dataGridFS.ColumnFormatStates.Add("x14ColNumInsee", EnumVisibiliteColonne.VisibleAuDemarrage, 70);
            dataGridFS.ColumnFormatStates.Add("x45ColProvince", EnumVisibiliteColonne.VisibleAuDemarrage, 70);
            dataGridFS.ColumnFormatStates.Add("x15ColPays", EnumVisibiliteColonne.VisibleAuDemarrage, 70);
            dataGridFS.ColumnFormatStates.Add("x16ColBoitePostale", EnumVisibiliteColonne.VisibleSection, 90);
            dataGridFS.ColumnFormatStates.Add("x17ColCodePostalBureauDistribLookup", EnumVisibiliteColonne.VisibleSection, 80);
            dataGridFS.ColumnFormatStates.Add("x18ColCommuneBureauDistribLookup", EnumVisibiliteColonne.VisibleSection, 200);
            dataGridFS.ColumnFormatStates.Add("x19ColCedex", EnumVisibiliteColonne.VisibleSection, 80);
            dataGridFS.ColumnFormatStates.Add("x20ColTelFixe", EnumVisibiliteColonne.VisibleSection, 80);
            dataGridFS.ColumnFormatStates.Add("x21ColTelPortable", EnumVisibiliteColonne.VisibleSection, 80);
            dataGridFS.ColumnFormatStates.Add("x22ColTelFax", EnumVisibiliteColonne.VisibleSection, 80);
            dataGridFS.ColumnFormatStates.Add("x23ColEmail", EnumVisibiliteColonne.VisibleSection, 80);
            dataGridFS.ColumnFormatStates.Add("x24ColSiteWeb", EnumVisibiliteColonne.VisibleSection, 80);
            dataGridFS.ColumnFormatStates.Add("x25ColNomContact", EnumVisibiliteColonne.VisibleSection, 100);
            dataGridFS.ColumnFormatStates.Add("x26ColPrenomContact", EnumVisibiliteColonne.VisibleSection, 100);
            dataGridFS.ColumnFormatStates.Add("x27ColCompteComptable", EnumVisibiliteColonne.VisibleSection, 100);
            dataGridFS.ColumnFormatStates.Add("x28ColLibelleCompte", EnumVisibiliteColonne.VisibleSection, 120);
            dataGridFS.ColumnFormatStates.Add("x29ColModeReglementlookup", EnumVisibiliteColonne.VisibleSection, 110);
            dataGridFS.ColumnFormatStates.Add("x30ColDelai", EnumVisibiliteColonne.VisibleSection, 60);
            dataGridFS.ColumnFormatStates.Add("x31ColUniteApresFacture", EnumVisibiliteColonne.VisibleSection, 80);
            dataGridFS.ColumnFormatStates.Add("x32ColDelaiReglement", EnumVisibiliteColonne.VisibleSection, 80);
            dataGridFS.ColumnFormatStates.Add("x33ColDelaiFinDecade", EnumVisibiliteColonne.VisibleSection, 70);
            dataGridFS.ColumnFormatStates.Add("x34ColDelaiApresFinDecade", EnumVisibiliteColonne.VisibleSection, 70);
            dataGridFS.ColumnFormatStates.Add("x36ColNrTVAIntracommunautaire", EnumVisibiliteColonne.VisibleSection, 175);
            dataGridFS.ColumnFormatStates.Add("x37ColSiren", EnumVisibiliteColonne.VisibleSection, 100);
            dataGridFS.ColumnFormatStates.Add("x38ColSiret", EnumVisibiliteColonne.VisibleSection, 100);
            dataGridFS.ColumnFormatStates.Add("x44ColNumeroIdentification", EnumVisibiliteColonne.VisibleSection, 100);
            dataGridFS.ColumnFormatStates.Add("x41ColIban", EnumVisibiliteColonne.VisibleAuDemarrage, 180);
            dataGridFS.ColumnFormatStates.Add("x42ColCodeBic", EnumVisibiliteColonne.VisibleAuDemarrage, 80);
            dataGridFS.ColumnFormatStates.Add("x43ColCommentaire", EnumVisibiliteColonne.VisibleAuDemarrage, 120);

            // The literal must match the name passed to Add above; otherwise Find returns null and
            // the next line throws. The role column becomes the first sort key, in ascending
            // order.
            ExtendedDataGridColumnFormatState EDGCFS = dataGridFS.ColumnFormatStates.Find(p => p.Name.Equals("x02ColRole"));
            EDGCFS.SortOrder = 0;
            EDGCFS.SortDirection = new ListSortDirection?(ListSortDirection.Ascending);

            valeurFinale.FormatStates.Add(dataGridFS);

            return valeurFinale;
        }

        #endregion
    }
}

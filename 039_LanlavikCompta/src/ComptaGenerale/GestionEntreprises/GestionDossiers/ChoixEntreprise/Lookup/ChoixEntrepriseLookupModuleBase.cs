/*
 * Provides the shared logic for a lookup that lets the user pick company dossiers from a grid. The
 * filter comes from CreateParams and is edited by the user. LoadEntities sends it to the data
 * provider and then narrows the returned list on the client with FiltrerResultat. Any change to a
 * watched filter property switches on a "filters modified" notice. A reload, started by the
 * F5-bound command, clears that notice. Rights and labels for the group, site and sector columns
 * are read from the UI rules object created in the constructor. A CSV import selects displayed
 * rows whose code appears in the first column of the file, and committing stores the filter when
 * it is flagged for saving.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Rights;
using Microsoft.Win32;
using Microsoft.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup
{
    /// <summary>
    /// TSelf is the concrete derived lookup type; the static view properties and commands below are
    /// registered against it, so each derived type has its own registrations.
    /// </summary>
    public abstract class ChoixEntrepriseLookupModuleBase<TSelf, TKey> : UICustomLookupModule<TSelf, EntiteChoixEntreprise, EntiteChoixEntrepriseView, TKey, ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView>
        where TSelf : UICustomLookupModule<TSelf, EntiteChoixEntreprise, EntiteChoixEntrepriseView, TKey, ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView>, new()
    {
        /// <summary>
        /// Set once in the constructor from the factory and used by every right and label getter
        /// below.
        /// </summary>
        private IChoixEntrepriseUIRules _uiRules;
        /// <summary>
        /// Caches the partie prestataire right once it is read successfully; it stays null after a
        /// failed read, so the next access asks the rules again.
        /// </summary>
        private RightType? _partiePrestataireRightType;

        /// <summary>
        /// LoadEntities sets this to None when rows come back and to Update when the load fails or
        /// returns nothing.
        /// </summary>
        public static readonly ViewValueProperty<UILookupModuleEntity<EntiteChoixEntreprise, ChoixEntrepriseFiltre>, TSelf, RightType> MessageTropDonneesRightTypeProperty = new ViewValueProperty<UILookupModuleEntity<EntiteChoixEntreprise, ChoixEntrepriseFiltre>, TSelf, RightType>(nameof(MessageTropDonneesRightType));

        /// <summary>
        /// Read-only computed text; see the NombreSelection getter for its format.
        /// </summary>
        public static readonly ViewValueProperty<TSelf, string> NombreSelectionProperty = new ViewValueProperty<TSelf, string>(nameof(NombreSelection));

        /// <summary>
        /// Bound to AppliquerFiltresCommandExecuted in Manager_NeedCommandBindings.
        /// </summary>
        public static readonly RoutedCommand AppliquerFiltresCommand = new RoutedCommand(nameof(AppliquerFiltresCommand), typeof(TSelf));

        public static readonly ViewCommandProperty<TSelf> ImportCsvCommandProperty =
            new ViewCommandProperty<TSelf>(nameof(ImportCsvCommand), ImportCsvCommandProperty_Execute);

        /// <summary>
        /// Holds Information while filter edits have not been applied yet, and None once a load has
        /// run.
        /// </summary>
        public static readonly ViewValueProperty<ChoixEntrepriseLookupModuleBase<TSelf, TKey>, DataInformationBlockDisplayMode> AfficherAvertissementFiltresProperty =
            new ViewValueProperty<ChoixEntrepriseLookupModuleBase<TSelf, TKey>, DataInformationBlockDisplayMode>(nameof(AfficherAvertissementFiltres));

        /// <summary>
        /// A static constructor runs once per closed generic type, so each TSelf/TKey pair adds the
        /// F5 gesture to the shared command a single time.
        /// </summary>
        static ChoixEntrepriseLookupModuleBase()
        {
            // Pressing F5 with no modifier runs the apply-filters command, which reloads the list.
            AppliquerFiltresCommand.InputGestures.Add(new KeyGesture(Key.F5, ModifierKeys.None));
        }

        protected ChoixEntrepriseLookupModuleBase()
        {
            // The rules must exist before any right or label getter is evaluated by the view.
            _uiRules = ChoixEntrepriseUIRulesFactory.DonnerChoixEntrepriseUIRules();
            // The command binding for AppliquerFiltresCommand is supplied only when the manager
            // asks for bindings.
            Manager.NeedCommandBindings += Manager_NeedCommandBindings;

            //Abonnement aux modifications de filtre pour afficher notification de modifications en attente.
            ChoixEntrepriseFiltreView.VisibiliteEntreprisesProperty.Changed += ValeurFiltreProperty_Changed;
            ChoixEntrepriseFiltreView.CodeProperty.Changed += ValeurFiltreProperty_Changed;
            ChoixEntrepriseFiltreView.NomProperty.Changed += ValeurFiltreProperty_Changed;
            ChoixEntrepriseFiltreView.CodePostalProperty.Changed += ValeurFiltreProperty_Changed;
            ChoixEntrepriseFiltreView.VilleProperty.Changed += ValeurFiltreProperty_Changed;
            ChoixEntrepriseFiltreView.CollaRespProperty.Changed += ValeurFiltreProperty_Changed;
            ChoixEntrepriseFiltreView.VoirEntreprisesMasqueesProperty.Changed += ValeurFiltreProperty_Changed;
            ChoixEntrepriseFiltreView.VoirUniquementEtalonsProperty.Changed += ValeurFiltreProperty_Changed;
            ChoixEntrepriseFiltreView.UniquementDossierLieesAuCollaboratifProperty.Changed += ValeurFiltreProperty_Changed;

            // Used to set the ImmoWeb block flag on each row view when it is initialised again
            // after the first load.
            EntiteChoixEntrepriseView.EntiteChoixEntrepriseViewInstance.Initialized += EntiteChoixEntrepriseViewInstance_Initialized;
        }

        /// <summary>
        /// When BloquerDossiersImmoWeb is false or null, the row's DoitBloquerModuleImmoWeb value
        /// is left as it was.
        /// </summary>
        private void EntiteChoixEntrepriseViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EntiteChoixEntreprise, EntiteChoixEntrepriseView> e)
        {
            // Load is the default initialization at load. Only later re-initializations go on to
            // set the ImmoWeb block flag.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                // init par défaut au chargement => on ne va pas plus loin
                return;
            }

            if (e.EntityView != null)
            {
                if (Params.BloquerDossiersImmoWeb.GetValueOrDefault())
                {
                    e.EntityView.DoitBloquerModuleImmoWeb = e.EntityView.Entity.EstImmoWebActive;
                }
            }
        }

        /// <summary>
        /// If the base object is not a ChoixEntrepriseFiltre, the as cast yields null and null is
        /// returned without the defaults below.
        /// </summary>
        public override object CreateParams()
        {
            ChoixEntrepriseFiltre queryParams = base.CreateParams() as ChoixEntrepriseFiltre;

            if (queryParams != null)
            {
                // By default only companies are loaded, with no visibility scope and no
                // server-side paging.
                queryParams.TypeDossierACharger = TypeDossierChoixEntreprise.Entreprise;
                queryParams.VisibiliteEntreprises = ChoixEntrepriseVisible.Aucune;
                queryParams.GererPagination = false;
            }

            return queryParams;
        }

        /// <summary>
        /// Gives the text shown for a chosen row: the code without surrounding spaces, for example
        /// " A12 " gives "A12". A null or empty code gives an empty string.
        /// </summary>
        protected override string ViewToText(EntiteChoixEntrepriseView view)
        {
            if (!string.IsNullOrEmpty(view.Code))
            {
                return view.Code.Trim();
            }

            return string.Empty;
        }

        /// <summary>
        /// The provider receives the edited filter, the context's current date and the collaborator
        /// id. Errors are reported through CheckBusinessResult, and the pending-filter notice is
        /// cleared whether or not the call succeeds.
        /// </summary>
        protected override IEnumerable<EntiteChoixEntreprise> LoadEntities()
        {
            if (Params.VoirUniquementEtalons.HasValue)
            {
                if (Params.VoirUniquementEtalons.Value)
                {
                    // Si on ne fait pas ça : le Komore n'est pas chargé en DB même si on coche la case pour afficher uniquement les dossiers étalons.
                    // Il faut charger les komore car potentiellement le dossier étalon se trouve sur un SBR.
                    Params.BeginEdit();
                    // Adds the Standard flag to the dossier types to load, so with Entreprise
                    // preset the value becomes Entreprise | Standard. Because this is a bitwise
                    // OR, loading again leaves it the same. BeginEdit/EndEdit wrap the change as a
                    // single edit of the filter.
                    Params.TypeDossierACharger |= TypeDossierChoixEntreprise.Standard;
                    Params.EndEdit();
                }
            }

            BusinessResult<List<EntiteChoixEntreprise>> businessResult = InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireListeEntiteChoixEntreprise(Params.UpdatingEntity, UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur);
            CheckBusinessResult(businessResult);
            AnnulerNotificationFiltreEnModification();

            // Only a successful, non-empty result is filtered on the client and then sorted by
            // Code using the default string comparer.
            if (businessResult.IsSuccess && businessResult.Value.HasElement())
            {
                MessageTropDonneesRightType = RightType.None;
                return FiltrerResultat(businessResult.Value).OrderBy(entiteChoixEntreprise => entiteChoixEntreprise.Code).ToList();
            }
            // A failed or empty load gives an empty list and sets the message right to Update.
            MessageTropDonneesRightType = RightType.Update;
            return new List<EntiteChoixEntreprise>();
        }

        /// <summary>
        /// Applies the client-side filters one after another. The exclusion step removes items from
        /// the list it was given, so the caller's list is changed in place. Each later step builds
        /// a new list.
        /// </summary>
        private List<EntiteChoixEntreprise> FiltrerResultat(List<EntiteChoixEntreprise> listeAFiltrer)
        {
            List<EntiteChoixEntreprise> lEntiteChoixEntreprises = listeAFiltrer;

            #region Exclusion liste d'ID

            if (Params != null && Params.ListeAExclure != null && Params.ListeAExclure.HasElement())
            {
                // Removes every entity whose Id appears in ListeAExclure.
                lEntiteChoixEntreprises.RemoveWhere(entreprise => Params.ListeAExclure.Contains(entreprise.Id));
            }

            #endregion Exclusion liste d'ID

            if (Params != null)
            {
                // Keeps only rows whose PartiePrestataire exists and is in the Copie state; rows
                // without a PartiePrestataire are dropped.
                if (Params.AfficherUniquementCopie.HasValue && Params.AfficherUniquementCopie.Value)
                {
                    lEntiteChoixEntreprises = lEntiteChoixEntreprises.Where(entreprise => entreprise.PartiePrestataire != null && entreprise.PartiePrestataire.EtatDossier == TypeDossierTransfert.Copie).ToList();
                }
            }

            if (Params != null)
            {
                // Runs after the Copie filter. If both flags are true, no row can match both
                // states, so the result is empty.
                if (Params.AfficherUniquementOriginal.HasValue && Params.AfficherUniquementOriginal.Value)
                {
                    lEntiteChoixEntreprises = lEntiteChoixEntreprises.Where(entreprise => entreprise.PartiePrestataire != null && entreprise.PartiePrestataire.EtatDossier == TypeDossierTransfert.Original).ToList();
                }
            }


            #region Choix de dossier par rapport au collaboratif.

            if (Params != null)
            {
                // Applies only when the collaborative filter is both shown and checked, and it
                // calls the service on each load.
                if (Params.Entity.AfficherFiltreDossierLieesAuCollaboratif && Params.Entity.UniquementDossierLieesAuCollaboratif)
                {
                    BusinessResult<List<Guid>> brListeEntrepriseCollaboratif = ServiceProviderHelper<IChoixEntrepriseService>.Instance.ChargerListeEntreprisesLieesAuCollaboratif();
                    // When the service call fails or returns a null list, the rows are left
                    // unfiltered by this step.
                    if (CheckBusinessResult(brListeEntrepriseCollaboratif) && brListeEntrepriseCollaboratif.Value != null)
                    {
                        lEntiteChoixEntreprises = lEntiteChoixEntreprises.Where(entreprise => brListeEntrepriseCollaboratif.Value.Contains(entreprise.Id)).ToList();
                    }
                }
            }
            #endregion Choix de dossier par rapport au collaboratif.

            return lEntiteChoixEntreprises;
        }

        /// <summary>
        /// Only the fields below are reset. Others, such as the collaborative-only flag or the
        /// exclusion list, keep their values.
        /// </summary>
        public override void ClearFilters()
        {
            //En cas de 'Clear' on préfère être sûr que tout est réinitialisé.

            Params.Entity.VisibiliteEntreprises = ChoixEntrepriseVisible.Aucune;
            Params.Entity.Code = string.Empty;
            Params.Entity.Nom = string.Empty;
            Params.Entity.CodePostal = string.Empty;
            Params.Entity.Ville = string.Empty;
            Params.Entity.CollaResp = Guid.Empty;
            Params.Entity.VoirEntreprisesMasquees = false;
            Params.Entity.VoirUniquementEtalons = false;
        }

        protected override void OnCommited()
        {
            // Saves the edited filter in ChoixEntrepriseHelper before the base commit runs, but
            // only when FiltresASauvegarder is set.
            if (Params.UpdatingEntity.FiltresASauvegarder)
            {
                ChoixEntrepriseHelper.SauvegardeFiltre = Params.UpdatingEntity;
            }

            base.OnCommited();
        }

        private void Manager_NeedCommandBindings(object sender, GetCommandBindingsEventArgs e)
        {
            e.CommandBindings.Add(new CommandBinding(AppliquerFiltresCommand, AppliquerFiltresCommandExecuted));
        }

        #region Droit

        /// <summary>
        /// Unlike PartiePrestataireRightType, this right is not cached; the rules are asked again
        /// each time the getter is read. The same holds for the site and sector rights.
        /// </summary>
        public RightType GroupeRightType
        {
            get
            {
                BusinessResult<RightType> brRightType = _uiRules.DonnerDroitAffichageGroupe();
                return AffecterRightTypeEtAfficherBr(brRightType);
            }
        }

        public RightType SiteRightType
        {
            get
            {
                BusinessResult<RightType> brRightType = _uiRules.DonnerDroitAffichageSite();
                return AffecterRightTypeEtAfficherBr(brRightType);
            }
        }

        public RightType SecteurRightType
        {
            get
            {
                BusinessResult<RightType> brRightType = _uiRules.DonnerDroitAffichageSecteur();
                return AffecterRightTypeEtAfficherBr(brRightType);
            }
        }

        /// <summary>
        /// Gets le droit fonctionnel sur la colonne et Filtre de la partie prestataire i.e. version étalon transfert, EtatDossier
        /// </summary>
        /// <value>the droit fonctionnel for partie prestataire.</value>
        public RightType PartiePrestataireRightType
        {
            get
            {
                // The first successful read is stored in the cache. A failure is reported and
                // returns None for this access only.
                if (!_partiePrestataireRightType.HasValue)
                {
                    BusinessResult<RightType> brRightType = _uiRules.DonnerDroitPartiePrestataire();
                    this.CheckBusinessResult(brRightType);
                    if (brRightType.IsSuccess)
                    {
                        _partiePrestataireRightType = brRightType.Value;
                    }
                    else
                    {
                        return RightType.None;
                    }
                }

                return _partiePrestataireRightType.Value;
            }
        }

        /// <summary>
        /// Reports any error from the result and falls back to None when it did not succeed.
        /// </summary>
        private RightType AffecterRightTypeEtAfficherBr(BusinessResult<RightType> brRightType)
        {
            CheckBusinessResult(brRightType);

            if (brRightType.IsSuccess)
            {
                return brRightType.Value;
            }
            return RightType.None;
        }

        /// <summary>
        /// Gets ou sets the message trop donnees droit fonctionnel.
        /// </summary>
        public RightType MessageTropDonneesRightType
        {
            get { return GetValue(MessageTropDonneesRightTypeProperty); }
            set { SetValue(MessageTropDonneesRightTypeProperty, value); }
        }

        /// <summary>
        /// Gets the colonne version right type.
        /// </summary>
        /// <value>the colonne version right type.</value>
        public RightType ColonneVersionRightType
        {
            get
            {
                // Combines the partie prestataire right with the visibility of the version column
                // and keeps whichever is more restrictive, so the column shows only when both
                // allow it.
                return RightTypeHelper.GetMoreRestritive(PartiePrestataireRightType, RightTypeHelper.VisibilityToRightType(Params.Entity.AfficherColonneVersion));
            }
        }

        /// <summary>
        /// Gets the importer right type ci dessous dans le cadre du guidage utilisateur
        /// </summary>
        /// <value>the importer right type.</value>
        public RightType ImporterSelectionRightType
        {
            get
            {
                // Visible only when the grid allows extended, multi-row selection and the filter
                // allows external selection; either one alone gives the more restrictive right.
                return RightTypeHelper.GetMoreRestritive(
                    RightTypeHelper.VisibilityToRightType(SelectionMode == DataGridSelectionMode.Extended),
                    RightTypeHelper.VisibilityToRightType(Params.Entity.AutoriserSelectionExterne));
            }
        }

        /// <summary>
        /// Gets the copie vers excel right type.
        /// </summary>
        /// <value>the copie vers excel right type.</value>
        public RightType CopieVersExcelRightType
        {
            get
            {
                return RightTypeHelper.VisibilityToRightType(Params.Entity.AfficherCopieVersExcel);
            }
        }

        #endregion Droit

        #region Libellé

        public string GroupeLibelle
        {
            get
            {
                BusinessResult<string> brLibellé = _uiRules.DonnerLibelleGroupe();
                // When the rules fail or return an empty label, the localized default for the
                // current culture is used instead. The site and sector labels work the same way.
                return AffecterLibelleEtAfficherBr(brLibellé, ApplicationResources.Instance.GetStringByLanguage("ChoixEntreprise.ChoixEntrepriseLookup.MonGroupe", System.Globalization.CultureInfo.CurrentCulture));
            }
        }

        public string SiteLibelle
        {
            get
            {
                BusinessResult<string> brLibellé = _uiRules.DonnerLibelleSite();
                return AffecterLibelleEtAfficherBr(brLibellé, ApplicationResources.Instance.GetStringByLanguage("ChoixEntreprise.ChoixEntrepriseLookup.MonSite", System.Globalization.CultureInfo.CurrentCulture));
            }
        }

        public string SecteurLibelle
        {
            get
            {
                BusinessResult<string> brLibellé = _uiRules.DonnerLibelleSecteur();
                return AffecterLibelleEtAfficherBr(brLibellé, ApplicationResources.Instance.GetStringByLanguage("ChoixEntreprise.ChoixEntrepriseLookup.MonSecteur", System.Globalization.CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        /// A successful but empty value also falls back to valeurParDefaut, after
        /// CheckBusinessResult has reported any error.
        /// </summary>
        private string AffecterLibelleEtAfficherBr(BusinessResult<string> br, string valeurParDefaut)
        {
            CheckBusinessResult(br);

            if (br.IsSuccess && !string.IsNullOrEmpty(br.Value))
            {
                return br.Value;
            }

            return valeurParDefaut;
        }

        #endregion Libellé

        /// <summary>
        /// Gets le nombre de dossier sélectionnés par rapport au nombre d'items affichés.
        /// </summary>
        [DependOn("Items[AnyItems].IsSelected")]
        [DependOn("Items.Count")]
        public string NombreSelection
        {
            get
            {
                // Counts the selected keys and the items shown. For example, 3 selected among 40
                // displayed gives "<label> : 3 / 40", and a missing selection or item list counts
                // as 0.
                int lCountSelection = 0;
                if (!SelectedKeys.IsNullOrEmpty())
                {
                    lCountSelection = SelectedKeys.Count();
                }

                int lCountDossiersAffiches = 0;
                if (Items != null)
                {
                    lCountDossiersAffiches = Items.Count;
                }

                return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseVisible.Nombre") + " : " + lCountSelection + " / " + lCountDossiersAffiches;
            }
        }

        private void AppliquerFiltresCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Pushes the focused editor's pending value into its source first, so a value just
            // typed into a filter box is used. If the update fails, nothing is reloaded.
            if (!BindingHelper.UpdateSourceFromFocusedElement())
            {
                return;
            }

            Wait.ShowWaitStatus();
            // The wait status is shown before the reload starts.
            LoadItems(false, null);
        }

        /// <summary>
        /// Gets la commande permettant d'importer la liste des dossiers désirés depuis un fichier csv.
        /// </summary>
        public ViewCommand ImportCsvCommand
        {
            get { return GetValue(ImportCsvCommandProperty); }
        }

        /// <summary>
        /// Static because it is registered by ImportCsvCommandProperty; the lookup instance arrives
        /// as e.EntityView.
        /// </summary>
        private static void ImportCsvCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<TSelf> e)
        {
            OpenFileDialog lOpenFileDialog = new OpenFileDialog();
            lOpenFileDialog.Filter = "(*.csv) | *.csv;";
            lOpenFileDialog.FilterIndex = 1;

            if (lOpenFileDialog.ShowDialog().GetValueOrDefault())
            {
                List<string> lCodes = new List<string>();

                try
                {
                    string[] lLignes = File.ReadAllLines(lOpenFileDialog.FileName);

                    if (!lLignes.IsNullOrEmpty())
                    {
                        foreach (string lLigneAnalysee in lLignes)
                        {
                            // Split always returns at least one element, so every line adds its
                            // first field before ';' to the codes, even an empty line, which adds
                            // an empty string. For example, "A12;Société" adds "A12".
                            string[] lToutesSelections = lLigneAnalysee.Split(';');
                            if (!lToutesSelections.IsNullOrEmpty())
                            {
                                lCodes.Add(lToutesSelections[0]);
                            }
                        }
                    }
                }
                catch (IOException lExceptionFile)
                {
                    // ReadAllLines either returns every line or throws, so after an IOException
                    // the code list is empty and the selection loop below selects nothing.
                    BusinessResult lBrException = new BusinessResult();
                    lBrException.AddError(0, "Erreur lors du traitement du fichier. ({0})", lExceptionFile.Message);
                    e.EntityView.CheckBusinessResult(lBrException);
                }

                // Codes are compared by exact, case-sensitive equality without trimming. Rows
                // already selected stay selected, and codes with no matching row are ignored.
                foreach (EntiteChoixEntrepriseView lEntiteView in e.EntityView.Items)
                {
                    foreach (string lCodeEntreprise in lCodes)
                    {
                        // Removing the matched code inside the inner foreach is allowed only
                        // because the break follows at once and ends that enumeration. A
                        // duplicated code in the file is used up one match at a time.
                        if (string.Equals(lEntiteView.Code, lCodeEntreprise))
                        {
                            lEntiteView.IsSelected = true;
                            //On supprime le code de la liste
                            lCodes.Remove(lCodeEntreprise);
                            //On sort de la boucle, les codes sont uniques et ont déjà été testés (sauf si il est le dernier de la liste)
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Generic so one handler can subscribe to filter properties of any value type T; every
        /// watched change raises the pending-filter notice.
        /// </summary>
        protected void ValeurFiltreProperty_Changed<T>(object sender, UpdatablePropertyChangedEventArgs<ChoixEntrepriseFiltre, ChoixEntrepriseFiltreView, T> e)
        {
            AfficherNotificationFiltreEnModification();
        }

        #region Avertissement

        /// <summary>
        /// Gets la visibilité de l'affichage d'un avertissement indiquant que les filtres ont été modifiés, mais la liste n'a pas été rechargées.
        /// </summary>
        public DataInformationBlockDisplayMode AfficherAvertissementFiltres
        {
            get
            {
                return GetValue(AfficherAvertissementFiltresProperty);
            }
            set
            {
                SetValue(AfficherAvertissementFiltresProperty, value);
            }
        }

        /// <summary>
        /// Affiche la notification que les filtres ont été modifiés.
        /// </summary>
        public void AfficherNotificationFiltreEnModification()
        {
            // Sets the mode only when it differs, which avoids raising a change for a value that
            // is already Information.
            if (AfficherAvertissementFiltres != DataInformationBlockDisplayMode.Information)
            {
                AfficherAvertissementFiltres = DataInformationBlockDisplayMode.Information;
            }
        }

        /// <summary>
        /// Cache la notification que les filtres ont été modifiés.
        /// </summary>
        public void AnnulerNotificationFiltreEnModification()
        {
            // Clears the notice only when it is currently Information, so any other display mode
            // set elsewhere is kept.
            if (AfficherAvertissementFiltres == DataInformationBlockDisplayMode.Information)
            {
                AfficherAvertissementFiltres = DataInformationBlockDisplayMode.None;
            }
        }

        #endregion Avertissement
    }
}

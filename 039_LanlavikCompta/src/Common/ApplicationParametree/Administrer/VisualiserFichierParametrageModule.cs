/*
 * Shows the contents of a parameter package read-only. The content comes from one of three
 * sources: the pending changes of the administered version, the elements of a version inside a
 * dependent process, or a package file the user picks. Initialiser picks the source, sets the
 * visibility flags and loads CurrentEntity. For a file, only the header is read at first. The
 * elements of a version are read from the zip archive when the user changes the current version,
 * and cached per version in _memorisation. The undo command deletes the selected pending changes
 * through the service, reloads the pending changes, then calls the _onValidate callback. Every
 * streaming call releases the service in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Ionic.Zip;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module de gestion de la visualisation d'un fichier package.
    /// </summary>
    public partial class VisualiserFichierParametrageModule : UIItemModule<UIConteneurPackage, UIConteneurPackageView>
    {
        /// <summary>
        /// Callback taken from the parameters. It is kept so the undo command can pass it again
        /// when reloading and then call it once the deletion has succeeded.
        /// </summary>
        private System.Action _onValidate;
        /// <summary>
        /// Package file path. The version-change handler reopens the archive from this path on
        /// every selection.
        /// </summary>
        private string _nomFichier;
        /// <summary>
        /// Lazy cache behind ListePackageElement. It stays null when loading fails, so the next
        /// access tries again.
        /// </summary>
        private List<PackageElement> _listePackageElement;

        /// <summary>
        /// Mémorisation, par version, des éléments déjà lus dans le fichier.
        /// </summary>
        private readonly Dictionary<ConteneurVersion, List<VersionElement>> _memorisation = new Dictionary<ConteneurVersion, List<VersionElement>>();        

        /// <summary>
        /// Initialise une nouvelle instance du module en lecture seule.
        /// </summary>
        public VisualiserFichierParametrageModule()
            : base(new UIModuleOption[] { UIModuleBaseOptions.ReadOnly })
        {
            // The handler reads the archive named by _nomFichier and the header held in
            // CurrentItem.Conteneur. It therefore relies on Initialiser having loaded a file
            // package before the current version changes.
            ConteneurPackageView.ListeConteneurVersionProperty.CurrentItemChange += ListeConteneurVersionProperty_CurrentItemChange;
        }
        
        /// <summary>
        /// Gets l'action fournissant une liste d'identifiants de version.
        /// </summary>
        public Action<IEnumerable<Guid>> FournitListeVersionId { get; private set; }

        /// <summary>
        /// Initialise le module avec les paramètres de la fenêtre : les modifications en cours de la version administrée,
        /// les éléments d'une version pris dans un processus dépendant, ou sinon le contenu du fichier package choisi.
        /// </summary>
        /// <param name="parametres">Les paramètres de la fenêtre</param>
        public void Initialiser(ParamVisualiserFichier parametres)
        {
            // Null parameters leave the module exactly as it was: flags, entity and cache are all
            // untouched.
            if (parametres == null)
            {
                return;
            }

            _onValidate = parametres.OnValidate;
            _nomFichier = parametres.NomFichier;
            // Cache entries are keyed by version container entities of the previous load, so they
            // are dropped before any new content is loaded.
            _memorisation.Clear();
            // A non-null action here is also what turns on multi-selection of versions in the file
            // branch below.
            FournitListeVersionId = parametres.FournitListeVersionIdAObtenir;

            BusinessResult<UIConteneurPackage> contenuBr;
            // The sources are tried in order: pending changes first, then a dependent-process
            // version id, then the package file. Pending changes win even when a version id or
            // file name is also given.
            if (parametres.ObtenirModificationEnCours)
            {
                // Modifications en cours : pas de conteneur de versions, annulation possible
                EstConteneurVisible = false;
                EstBtnUndoVisible = true;
                contenuBr = ObtenirContenuPackagePourModificationEnCours();
            }
            else if (parametres.VersionIdPourElementDansProcessusDependant.HasValue)
            {
                // A dependent process shows neither the version containers nor undo.
                // ObtenirContenuPackagePourProcessusDependant also hides the modification date
                // column.
                EstConteneurVisible = false;
                EstBtnUndoVisible = false;
                contenuBr = ObtenirContenuPackagePourProcessusDependant(parametres.VersionIdPourElementDansProcessusDependant.Value);
            }
            else
            {
                // Fichier package : ses versions sont listées, plusieurs peuvent être choisies quand l'appelant les attend
                EstConteneurVisible = true;
                EstBtnUndoVisible = false;
                // Multi-selection is switched on only when the caller supplied an action to
                // receive the chosen version ids.
                EstMultiSelectionVersion = FournitListeVersionId != null;
                contenuBr = new BusinessResult<UIConteneurPackage>();
                // Only the package header is read here. Version contents are read later, in
                // ListeConteneurVersionProperty_CurrentItemChange, when a version becomes current.
                var enteteBr = PackagerRules.ObtenirInformationsEntete(_nomFichier);
                contenuBr.Merge(enteteBr);
                // Value is set only on success. On failure contenuBr.Value stays null and the
                // block below is skipped.
                if (contenuBr.IsSuccess)
                {
                    contenuBr.Value = new UIConteneurPackage { Conteneur = enteteBr.Value };
                }
            }

            // CurrentEntity is replaced only by a successful result that carries a value.
            // Otherwise the entity shown before stays in place.
            if (CheckBusinessResult(contenuBr) && contenuBr.Value != null)
            {
                CurrentEntity = contenuBr.Value;

                // Modification types are only computed for pending changes. File and
                // dependent-process elements keep whatever type they were loaded with.
                if (parametres.ObtenirModificationEnCours && CurrentItem.ListeElementContenuVersion != null)
                {
                    // Type de modification de chaque élément selon les versions existantes
                    CheckBusinessResult(InitialiserListeElementEncours());
                }
            }
        }
        
        /// <summary>
        /// Obtient la liste des correspondances entre l'identifiant de l'élément et son type.
        /// </summary>
        private List<PackageElement> ListePackageElement
        {
            get
            {
                if (_listePackageElement == null)
                {
                    // The provider is queried on first access only. A successful list is reused
                    // for every later version change.
                    var packageElementsBr = InstanceFor<PackageElementDataProvider>(PackageElementDataProvider.DataProviderDescription).ObtenirListePackageElement();

                    if (CheckBusinessResult(packageElementsBr))
                    {
                        _listePackageElement = packageElementsBr.Value;
                    }
                }

                return _listePackageElement;
            }
        }

        /// <summary>
        /// Commande de sélection du fichier de paramétrage.
        /// </summary>
        public static readonly ViewCommandProperty<VisualiserFichierParametrageModule> SelectionFichierParametrageCommandProperty =
            new ViewCommandProperty<VisualiserFichierParametrageModule>("SelectionFichierParametrageCommand", SelectionFichierParametrageCommandProperty_Execute);

        /// <summary>
        /// Ouvre une boite de dialogue pour choisir un emplacement de fichier et charge le deserialiseur.
        /// </summary>
        public ViewCommand SelectionFichierParametrageCommand => GetValue<ViewCommand>(SelectionFichierParametrageCommandProperty);
        
        /// <summary>
        /// When the user confirms a file, the module is reinitialised in file mode with only the
        /// file name set on the new parameters.
        /// </summary>
        private static void SelectionFichierParametrageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<VisualiserFichierParametrageModule> e)
        {
            if (OpenFileDialogBox.Show(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.MessageVersion.SelectionFichier"), null, ApplicationResources.Instance.GetString(Administrer.ListeVersionsModule.ObtenirFiltreFichierParametrage()), out string nomFichier))
            {
                e.EntityView.Initialiser(new ParamVisualiserFichier { NomFichier = nomFichier });
            }
        }

        /// <summary>
        /// Commande d'annulation des modifications en cours.
        /// </summary>
        public static readonly ViewCommandProperty<VisualiserFichierParametrageModule> AnnulerModificationEnCoursCommandProperty =
            new ViewCommandProperty<VisualiserFichierParametrageModule>("AnnulerModificationEnCoursCommand", AnnulerModificationEnCoursCommandProperty_Execute, AnnulerModificationEnCoursCommandCommandProperty_CanExecute);
        
        /// <summary>
        /// Annule les modifications en cours.
        /// </summary>
        [DependOn("CurrentItem.ListeElementContenuVersion[AnyItems].IsSelected")]
        public ViewCommand AnnulerModificationEnCoursCommand
            => GetValue<ViewCommand>(AnnulerModificationEnCoursCommandProperty);

        /// <summary>
        /// DependOn on the items' IsSelected makes this re-evaluate as the selection changes. A
        /// null item or list makes the comparison false, so the command is disabled.
        /// </summary>
        private static void AnnulerModificationEnCoursCommandCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<VisualiserFichierParametrageModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItem?.ListeElementContenuVersion?.SelectedItems.Count > 0;
        }

        private static void AnnulerModificationEnCoursCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<VisualiserFichierParametrageModule> e)
        {
            var elements = e.EntityView.CurrentItem.ListeElementContenuVersion.SelectedItems;

            if (EnumerableHelper.IsNullOrEmpty(elements))
            {
                return;
            }            
            
            // Added elements have nothing stored to undo. If every selected element is an
            // addition, the user is only informed. For example, two Modification elements and one
            // Ajout get the message saying additions are not undone, and only the two
            // modifications are sent for deletion.
            if (elements.Any(element => element.TypeModification != EnumTypeModification.Ajout))
            {                
                string messageText;

                if (elements.Any(element => element.TypeModification == EnumTypeModification.Ajout))
                {
                    messageText = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.ConfirmUndoPenddingChangesNotAdding");
                }
                else
                {
                    messageText = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.ConfirmUndoPartOfPenddingChanges");
                }

                // Confirmation de l'annulation des modifications en cours
                if (DialogBox.Confirm(messageText) != MessageBoxResult.Cancel)
                {
                    // Any answer other than Cancel goes ahead. Only non-addition elements are
                    // passed to SupprimerListeElementVersionne.
                    if (e.EntityView.CheckBusinessResult(ServiceProviderHelper<IVersionParametrageService>.Instance.SupprimerListeElementVersionne(elements.Where(element => element.TypeModification != EnumTypeModification.Ajout).Select(element => element.Entity))))
                    {
                        DialogBox.ShowInformation("ApplicationParametree.Administrer.MessageVersion.CancelPendingChangeOk");
                        // Reloads the pending changes with the same callback, so the list and its
                        // modification types reflect the deletion before the callback runs.
                        e.EntityView.Initialiser(new ParamVisualiserFichier {ObtenirModificationEnCours = true,OnValidate = e.EntityView._onValidate});

                        if (e.EntityView._onValidate != null)
                        {
                            e.EntityView._onValidate();
                        }
                    }
                }
            }
            else
            {
                DialogBox.ShowInformation("ApplicationParametree.Administrer.MessageVersion.UndoPenddingChangesNotOnAdding");
            }
        }

        /// <summary>
        /// Propriété indiquant si le conteneur package doit être visible.
        /// </summary>
        public static readonly ViewValueProperty<VisualiserFichierParametrageModule, bool> EstConteneurVisibleProperty =
            new ViewValueProperty<VisualiserFichierParametrageModule, bool>("EstConteneurVisible");
        
        /// <summary>
        /// Gets or sets un booléen indiquant si le conteneur package doit être visible.
        /// </summary>
        public bool EstConteneurVisible
        {
            get => GetValue<bool>(EstConteneurVisibleProperty);
            set => SetValue(EstConteneurVisibleProperty, value);
        }

        /// <summary>
        /// Propriété indiquant si le bouton Undo doit être visible.
        /// </summary>
        public static readonly ViewValueProperty<VisualiserFichierParametrageModule, bool> EstBtnUndoVisibleProperty =
            new ViewValueProperty<VisualiserFichierParametrageModule, bool>("EstBtnUndoVisible", false);
        
        /// <summary>
        /// Gets or sets un booléen indiquant si le bouton Undo doit être visible.
        /// </summary>
        public bool EstBtnUndoVisible
        {
            get => GetValue<bool>(EstBtnUndoVisibleProperty);
            set => SetValue(EstBtnUndoVisibleProperty, value);
        }

        /// <summary>
        /// Propriété indiquant si on peut faire des sélections multiples dans la liste des versions.
        /// </summary>
        public static readonly ViewValueProperty<VisualiserFichierParametrageModule, bool> EstMultiSelectionVersionProperty =
            new ViewValueProperty<VisualiserFichierParametrageModule, bool>("EstMultiSelectionVersion");
  
        /// <summary>
        /// Gets or sets un booléen indiquant si on peut faire des sélections multiples dans la liste des versions.
        /// </summary>
        public bool EstMultiSelectionVersion
        {
            get => GetValue<bool>(EstMultiSelectionVersionProperty);
            set => SetValue(EstMultiSelectionVersionProperty, value);
        }

        /// <summary>
        /// Propriété indiquant si la colonne date de modification doit être visible.
        /// </summary>
        public static readonly ViewValueProperty<VisualiserFichierParametrageModule, bool> EstColonneDateModifVisibleProperty =
            new ViewValueProperty<VisualiserFichierParametrageModule, bool>("EstColonneDateModifVisible", true);
        
        /// <summary>
        /// Gets or sets un booléen indiquant si la colonne date de modification doit être visible.
        /// </summary>
        public bool EstColonneDateModifVisible
        {
            get => GetValue<bool>(EstColonneDateModifVisibleProperty);
            set => SetValue(EstColonneDateModifVisibleProperty, value);
        }
        
        /// <summary>
        /// Reads the administered version first. The element list is requested only when that read
        /// succeeds, and the failure result is returned otherwise. The response is disposed before
        /// the streaming service is released.
        /// </summary>
        private BusinessResult<UIConteneurPackage> ObtenirContenuPackagePourModificationEnCours()
        {
            var resultBR = new BusinessResult<UIConteneurPackage>();
            
            // Récupération de la version en cours
            var versionBr = InstanceFor<VersionParametrageDataProvider>(VersionParametrageDataProvider.DataProviderDescription).ObtenirVersion(ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId);
            resultBR.Merge(versionBr);

            if (resultBR.IsSuccess)
            {
                var service = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
                try
                {
                    using (var response = service.ObtenirListeElementContenuVersion(new ParametreObtenirContenuVersion { VersionId = ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId, PerimetreVersionId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, ListePerimetreId = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise }))
                    {
                        var elementsBr = response.ToBusinessResult<List<VersionElement>>();
                        resultBR.Merge(elementsBr);

                        if (resultBR.IsSuccess)
                        {
                            resultBR.Value = new UIConteneurPackage { ListeElementContenuVersion = elementsBr.Value };
                        }
                    }
                }
                finally
                {
                    service.LibererServiceStreaming();
                }
            }

            return resultBR;
        }

        /// <summary>
        /// Same flow as the pending-changes load, but for the given version and the
        /// dependent-process element list. It also hides the modification date column as a side
        /// effect.
        /// </summary>
        private BusinessResult<UIConteneurPackage> ObtenirContenuPackagePourProcessusDependant(Guid versionIdPourElementDansProcessusDependant)
        {
            EstColonneDateModifVisible = false; // Pas de date de modif (car pas de base de données)
            var resultBR = new BusinessResult<UIConteneurPackage>();

            // Récupération de la version en cours
            var versionBr = InstanceFor<VersionParametrageDataProvider>(VersionParametrageDataProvider.DataProviderDescription).ObtenirVersion(versionIdPourElementDansProcessusDependant);
            resultBR.Merge(versionBr);

            if (resultBR.IsSuccess)
            {
                var service = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
                try
                {
                    using (var response =
                        service.ObtenirListeElementDansProcessusDependant(
                            new ParametreObtenirContenuVersion { VersionId = versionIdPourElementDansProcessusDependant, PerimetreVersionId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, ListePerimetreId = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise }))
                    {
                        var elementsBr = response.ToBusinessResult<List<VersionElement>>();
                        resultBR.Merge(elementsBr);

                        if (resultBR.IsSuccess)
                        {
                            resultBR.Value = new UIConteneurPackage { ListeElementContenuVersion = elementsBr.Value };
                        }
                    }
                }
                finally
                {
                    service.LibererServiceStreaming();
                }
            }

            return resultBR;
        }
        
        /// <summary>
        /// Asks the service which of the listed element ids already exist in stored versions, then
        /// sets each element's TypeModification. An id not found is Ajout. An id found with
        /// EstSuppression true is Suppression. Anything else is Modification. For example, ids A, B
        /// and C with only B and C found, and C marked as deleted, give Ajout, Modification and
        /// Suppression. On failure no types are set and the failed result is returned.
        /// </summary>
        private BusinessResult InitialiserListeElementEncours()
        {
            var service = ServiceProviderHelper<IVersionParametrageStreamingService>.Instance;
            try
            {
                using (var response = service.ObtenirListeVersionElementSansLibellePourListeVersionElementId(new ParametreObtenirListeVersionElement { ListeElementId = CurrentItem.ListeElementContenuVersion.Select(element => element.ElementAVersionnerId) }))
                {
                    var listeElementVersionneBr = response.ToBusinessResult<List<VersionElement>>();

                    if (listeElementVersionneBr.IsSuccess)
                    {
                        // Mise à jour du type de modification de chaque élément selon sa présence dans les versions existantes
                        CurrentItem.ListeElementContenuVersion?.ForEach(element =>
                                                                        {
                                                                            // Linear search of the returned list for each
                                                                            // element, comparing ids with GuidHelper.IsEqual.
                                                                            if (!listeElementVersionneBr.Value.Any(v => GuidHelper.IsEqual(v.ElementAVersionnerId, element.ElementAVersionnerId)))
                                                                            {
                                                                                element.TypeModification = EnumTypeModification.Ajout;
                                                                                return;
                                                                            }

                                                                            // A null EstSuppression counts as false, so a found
                                                                            // element without that flag is a Modification.
                                                                            if (element.EstSuppression.GetValueOrDefault())
                                                                            {
                                                                                element.TypeModification = EnumTypeModification.Suppression;
                                                                                return;
                                                                            }

                                                                            element.TypeModification = EnumTypeModification.Modification;
                                                                        });
                        // Cleared first so repeated initialisations do not stack extra sort keys.
                        // The list ends up sorted by modification date, newest first.
                        CurrentItem.ListeElementContenuVersion?.SortDescriptions.Clear();
                        CurrentItem.ListeElementContenuVersion?.SortDescriptions.Add(new SortDescription(VersionElementView.DateModificationProperty.Name, ListSortDirection.Descending));
                    }

                    return listeElementVersionneBr;
                }
            }
            finally
            {
                service.LibererServiceStreaming();
            }
        }

        /// <summary>
        /// Asks the service which of the shown element ids are also in the version currently in
        /// progress for the active perimeter. Those elements get the alert icon and conflict
        /// tooltip, and all others have both cleared. On failure the icons are left as they were
        /// and the failed result is returned.
        /// </summary>
        private static BusinessResult VerifierModificationEnCours(UIConteneurPackageView conteneurVersion)
        {
            var resultBR = new BusinessResult();

            var listeElementEnConflitBr = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeElementIdDansVersionEnCours(conteneurVersion.ListeElementContenuVersion.Select(e => e.ElementAVersionnerId), ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);

            resultBR.Merge(listeElementEnConflitBr);

            if (resultBR.IsSuccess)
            {
                foreach (var element in conteneurVersion.ListeElementContenuVersion)
                {
                    if (listeElementEnConflitBr.Value.Contains(element.ElementAVersionnerId))
                    {
                        element.IconeModifPlusRecenteEnBase = "IconeAlerte2";
                        element.InfoBulleModifPlusRecenteEnBase = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.MessageVersion.ToolTipConflitModif");
                    }
                    else
                    {
                        element.IconeModifPlusRecenteEnBase = null;
                        element.InfoBulleModifPlusRecenteEnBase = null;
                    }
                }
            }

            return resultBR;
        }

        /// <summary>
        /// Permet d'obtenir le contenu du package via le fichier pour une version choisie (Listes versions)
        /// </summary>
        private void ListeConteneurVersionProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ConteneurVersionView> e)
        {
            // The archive is opened on each version change and disposed at the end of the handler.
            // It is used both to read the version contents and, inside the lambda below, the
            // display names.
            using (var archive = ZipFile.Read(_nomFichier))
            {
                // Versions already read since the last Initialiser are served from the cache
                // without reading the archive again.
                if (_memorisation.TryGetValue(e.NewCurrentItem.Entity, out var listeElementMemorisee))
                {
                    CurrentEntity.ListeElementContenuVersion = listeElementMemorisee;
                }
                else
                {
                    // Reads the selected version's elements from the archive, using the
                    // application version from the package header and the selected version with
                    // its header.
                    var listeVersionElementBr = PackagerRules.ObtenirListeContenuVersion(archive, CurrentItem.Conteneur.Entity.VersionApplication, e.NewCurrentItem.Entity.Version, e.NewCurrentItem.Entity.EnteteVersion);

                    if (CheckBusinessResult(listeVersionElementBr))
                    {
                        CurrentEntity.ListeElementContenuVersion = listeVersionElementBr.Value;
                    }

                    // Stores whatever list is current after the read. A given version is therefore
                    // looked up in the archive at most once per Initialiser.
                    _memorisation.Add(e.NewCurrentItem.Entity, CurrentEntity.ListeElementContenuVersion);
                }

                if (CurrentItem.ListeElementContenuVersion != null)
                {
                    //// 1. Définition du type des element pour le package présenté
                    CheckBusinessResult(ListeVersionsModule.AppliquerTypePackageElement(CurrentItem.ListeElementContenuVersion, ListePackageElement, listeId => new BusinessResult<Dictionary<EnumTypeElement, List<Guid>>> { Value = ObtenirListeNomAffiche(archive, e.NewCurrentItem.Entity.Version, e.NewCurrentItem.Entity.EnteteVersion) }));

                    // Patch packages get a conflict check against the version in progress.
                    // Otherwise, an official version groups its elements by content type.
                    if (CurrentItem.Conteneur.EstPatch.GetValueOrDefault())
                    {
                        // Vérification des modifications en cours
                        CheckBusinessResult(VerifierModificationEnCours(CurrentItem));
                    }
                    else if (e.ListView.CurrentItem != null)
                    {
                        if (e.ListView.CurrentItem.Version.TypeVersion == EnumTypeVersion.Officielle)
                        {
                            // On ajoute un groupe par type de contenu
                            CurrentItem.ListeElementContenuVersion.GroupDescriptions.Clear();
                            // Cleared before adding so changing version repeatedly keeps a single
                            // grouping level.
                            CurrentItem.ListeElementContenuVersion.GroupDescriptions.Add(new PropertyGroupDescription(VersionElementView.TypeContenuVersionProperty.Name));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Récupère les noms affiches pour une version
        /// </summary>
        /// <param name="archive">package</param>
        /// <param name="version">version</param>
        /// <param name="enteteVersion">entete pacakge</param>
        /// <returns>Liste des identifiants des noms affiches par type d'element.</returns>
        private static Dictionary<EnumTypeElement, List<Guid>> ObtenirListeNomAffiche(ZipFile archive, VersionParametrage version, EnteteVersionParametrage enteteVersion)
        {
            // Maps each element type to the ids of the display-name rows of that type. It stays
            // empty if the version data has no NomAfficheVersionne table.
            var listeNomAffiche = new Dictionary<EnumTypeElement, List<Guid>>();
            var fluxVersion = PackagerRules.ObtenirDonneeCompresseePourVersion(archive, version, enteteVersion);

            var dataTransferContainer = new BrameRioDataTransferContainerBase();
            const string nomAfficheVersionne = "NomAfficheVersionne";
            // LoadFrom returns false when the table cannot be loaded from the version stream, and
            // the empty dictionary is then returned.
            if (dataTransferContainer.LoadFrom(fluxVersion, nomAfficheVersionne))
            {
                var dataReader = dataTransferContainer.GetTableAsIDataReader(nomAfficheVersionne);
                while (dataReader.Read())
                {
                    // A row with a null ArbreId is classed as UseCase, and any other row as
                    // Element. For example, rows whose ArbreId values are null, set and null give
                    // two ids under UseCase and one under Element.
                    var typeElement = EnumTypeElement.UseCase;
                    if (dataReader["ArbreId"] != DBNull.Value)
                    {
                        typeElement = EnumTypeElement.Element;
                    }
                    // The row Id is cast to Guid and appended to the list that
                    // DictionaryHelper.GetValue returns for the row's type.
                    Lanlavik.Compta.ComptaGenerale.Common.DictionaryHelper.GetValue(listeNomAffiche, typeElement).Add((Guid)dataReader["Id"]);
                }
            }

            return listeNomAffiche;
        }
    }
}

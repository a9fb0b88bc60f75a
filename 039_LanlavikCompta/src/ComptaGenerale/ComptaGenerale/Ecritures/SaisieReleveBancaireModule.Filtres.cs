/*
 * Builds the bank-operation filter, loads the filtered operations with the bank balance, and turns
 * each operation into an entry row for the grid. Filter values are read from the view's saved
 * defaults by ValoriserFiltreParDefaut and applied when the view loads or is reset.
 * VueModule_ConstruireDonneesFiltre writes them back, preferring the copy kept in
 * dernierFiltreApplique over the live properties. ChargerInfosOperations resolves the account
 * linked to the current bank account and asks the strategy whether the list may be shown. It also
 * refills ListeTypeOperation, which the type lookup receives, while other handlers set lookup
 * parameters and give new entities non-null bank data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Data.Messaging;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Reporting;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Microsoft.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice
    {
        #region Propriétés privées

        /// <summary>
        ///     Dernier filtre appliqué avant fermeture du module
        ///     Principalement utilisé pour la persistance du filtre en cours
        /// </summary>
        private OperationReleveBancaireFiltre dernierFiltreApplique { get; set; }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// Brancher la vue du module
        /// </summary>
        /// <param name="uiFormMetier"></param>
        public override void BrancherVueModule(UIForm uiFormMetier)
        {
            // Hands the business form to the view; both subscribed handlers reset the filter to
            // its saved default and execute the apply command, so a view load or reset shows the
            // default filter.
            VueModule.ActualiserUIFormMetier(uiFormMetier);

            VueModule.FaireApresReinitialiserVue += this.VueModule_FaireApresReinitialiserVue;
            VueModule.ChargerFiltreVue += this.VueModule_ChargerFiltreVue;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Charge les infos opération liées aux filtres
        /// </summary>
        private BusinessResult ChargerInfosOperations()
        {
            // Gathers the outcome of each service call below, so the caller gets every error in
            // one merged result.
            var businessResult = new BusinessResult();

            // Instanciation d'un filtre pour le service
            var filtre = DefinirFiltre();

            // The copy is taken before the Tous/Vide adjustments below, so the kept filter still
            // holds the lookup's sentinel type code rather than the cleared code sent to the
            // service; VueModule_ConstruireDonneesFiltre serialises this copy.
            dernierFiltreApplique = CloneableManager.DeepCopy(filtre);

            // Ordinal match against the lookup's two sentinels: Tous only clears the type code,
            // while Vide also sets UniquementCodeVideOuNul before clearing it; any other value
            // leaves the filter as DefinirFiltre built it.
            if (String.Compare(this.FiltreTypeOperation, TypeOperationReleveBancaireLookupModule.Tous, StringComparison.Ordinal) == 0)
            {
                filtre.CodeTypeOperation = string.Empty;
            }
            else if (String.Compare(this.FiltreTypeOperation, TypeOperationReleveBancaireLookupModule.Vide, StringComparison.Ordinal) == 0)
            {
                filtre.UniquementCodeVideOuNul = true;
                filtre.CodeTypeOperation = string.Empty;
            }

            // Stays null when the link call fails, returns no value or returns an empty CompteId;
            // the operation list is still requested in that case, with a null account.
            Guid? idCompte;
            
            var busResultLienCompteCompteBancaire = InstanceFor<LienCompteCompteBancaireDataProvider>().ObtenirLienCompteCompteBancaire(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this.ExerciceId, this.CompteIdCourant);
            businessResult.Merge(busResultLienCompteCompteBancaire);
            if (busResultLienCompteCompteBancaire.IsSuccess && busResultLienCompteCompteBancaire.Value != null && !busResultLienCompteCompteBancaire.Value.CompteId.IsNullOrEmpty())
            {
                idCompte = busResultLienCompteCompteBancaire.Value.CompteId;
            }
            else
            {
                idCompte = null;
            }

            // Operations and balance are requested even when the link lookup failed, and both
            // results are merged into the returned result.
            BusinessResult<RetourOperationReleveBancaire> busResultListe =
                ServiceProviderHelper<IReleveBancaireService>.Instance.ChargerListeOperationReleveBancaireAvecCalculSolde(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, idCompte, filtre);
            businessResult.Merge(busResultListe);
            // Update is the default right; it is replaced by the strategy's answer only when the
            // service returns an operation list.
            this.GrilleEcritureMvtRightType = RightType.Update;
            //Pas de résultat en échec et pas de résultat à ZERO (pour ne pas encombrer pas une info inutile)
            if (busResultLienCompteCompteBancaire.IsSuccess && busResultLienCompteCompteBancaire.Value != null && busResultListe.IsSuccess && busResultListe.Value != null)
            {
                // Reached only when both calls succeeded with a value; otherwise the final else
                // empties the grid and the type list. A null SoldeBanque leaves the displayed and
                // saved balance values as they were, and the saved pair keeps a copy of the loaded
                // amount and type.
                if (busResultListe.Value.SoldeBanque != null)
                {
                    this.SoldeBanque = busResultListe.Value.SoldeBanque.Montant;
                    this.TypeSoldeBanque = busResultListe.Value.SoldeBanque.TypeSolde;
                    soldeBanqueSauvegarde = this.SoldeBanque;
                    typeSoldeBanqueSauvegarde = this.TypeSoldeBanque;
                }

                // A null ListeOperation empties the grid and the type list, but a Hidden right
                // skips the whole block, so neither the grid nor the type list is reloaded in that
                // case.
                if (busResultListe.Value.ListeOperation != null)
                {
                    BusinessResult<RightType> rightTypeBusinessResult = this.ReleveBancaireEcriStrategie.DonnerAutorisationAffichageListeOperation(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                        this.ExerciceId, busResultLienCompteCompteBancaire.Value.CompteId, busResultLienCompteCompteBancaire.Value.JournalId);
                    // The right depends on dossier, exercise, the linked account and journal, and
                    // decides whether any operation is shown.
                    this.GrilleEcritureMvtRightType = rightTypeBusinessResult.Value;
                    businessResult.Merge(rightTypeBusinessResult);

                    if (rightTypeBusinessResult.Value != RightType.Hidden)
                    {
                        // One EcritureUI is built per operation, in the service's order, and
                        // loaded in a single step after the loop.
                        var listeEcritures = new List<EcritureUI>();

                        EcritureUI ecritureUi;
                        MouvementUI mouvementUi;

                        // Chargement des types opérations qui sont dans les WOD associés à l'opération bancaire
                        InitialiserListeTypeOperation(busResultListe.Value.ListeCodeTypeOperation);

                        //Transformation des OperationReleveBancaire en EcritureUI
                        foreach (OperationReleveBancaire operationReleve in busResultListe.Value.ListeOperation)
                        {
                            // The transformation fills the row from the operation; the linked
                            // journal and account are then laid over it.
                            ecritureUi = ReleveBancaireUITransformation.OperationReleveBancaireVersEcritureUI(operationReleve,
                                this.ExerciceId, FournisseurDonneesEcriture as IFournisseurDonneesSaisieEcriture);

                            // Without a linked journal the row keeps whatever journal the
                            // transformation set.
                            if (busResultLienCompteCompteBancaire.Value.JournalId.HasValue)
                            {
                                ecritureUi.JournalId = busResultLienCompteCompteBancaire.Value.JournalId.Value;
                            }

                            // The linked account becomes the counterpart only when it is not
                            // empty, the same test used for idCompte.
                            if (!busResultLienCompteCompteBancaire.Value.CompteId.IsNullOrEmpty())
                            {
                                ecritureUi.CompteContrepartieId = busResultLienCompteCompteBancaire.Value.CompteId;
                            }

                            // Guarantees a list exists before its count is read just below.
                            if (ecritureUi.ListeMouvement == null)
                            {
                                ecritureUi.ListeMouvement = new List<MouvementUI>();
                            }

                            //Création du mouvement comptable par défaut pour un mouvement de saisie
                            if (ecritureUi.ListeMouvement.Count == 0)
                            {
                                // An operation with no movement gets exactly one default movement
                                // with empty bank data, initialised with the dossier's
                                // account-number length; its failures are reported at once through
                                // CheckBusinessResult instead of being merged into the returned
                                // result.
                                mouvementUi = new MouvementUI { InfosReleveBancaire = new MvtUiInfosReleveBancaire() };
                                ecritureUi.ListeMouvement.Add(mouvementUi);

                                this.CheckBusinessResult(EcritureStrategieBase.InitialiserMouvement(mouvementUi, null,
                                    ecritureUi, this.InstanceFor<ContextDossierCourant>().TailleNumeroCompte, false, true, null, false, this.ContexteLibelleAuto));
                            }
                            listeEcritures.Add(ecritureUi);
                        }

                        // Replaces the grid content in one call once every operation is converted.
                        this.CurrentEntities.LoadFrom(listeEcritures);
                        
                        // initialise le cache des libellés utilisés dans la liste des opérations
                        InstanceFor<LibelleOperationDataProvider>().ChargerCacheLibelle(busResultListe.Value.ListeOperation);
                    }
                }
                else
                {
                    // Operation list absent: grid and type lookup list are both emptied.
                    this.CurrentEntities.LoadFrom(new List<EcritureUI>());
                    InitialiserListeTypeOperation(new List<string>());
                }
            }
            else
            {
                // A failed or empty link or list result also leaves the grid and the type lookup
                // list empty.
                this.CurrentEntities.LoadFrom(new List<EcritureUI>());
                InitialiserListeTypeOperation(new List<string>());
            }

            return businessResult;
        }

        /// <summary>
        /// Charge les informations du dernier relevé importé pour le compte en cour
        /// </summary>
        private BusinessResult ChargerInformationsDernierReleveImporte()
        {
            // Only the service result is merged; the display fields are set on both branches.
            var businessResult = new BusinessResult();

            BusinessResult<InfosDernierReleveBancaire> busResultInfos =
                ServiceProviderHelper<IReleveBancaireService>.Instance.ChargerInformationsDernierReleve(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, this.CompteIdCourant);
            businessResult.Merge(busResultInfos);
            // Details are shown only for a successful, non-null result with a non-empty Id. A
            // missing import date gives an empty text while the count and provenance are still
            // shown; ToShortDateString formats with the current culture.
            if (busResultInfos.IsSuccessAndNotNull && !busResultInfos.Value.Id.IsNullOrEmpty())
            {
                DateImportDernierReleve = busResultInfos.Value.DateImport.HasValue ? busResultInfos.Value.DateImport.Value.ToShortDateString() : string.Empty;
                NbOperationsDernierReleve = busResultInfos.Value.NombreOperations.ToString();
                ProvenanceDernierReleve = EnumHelper.GetResourceString(busResultInfos.Value.ProvenanceReleveBancaire);
                // ReadOnly shows the block without editing; the else branch hides it with Hidden.
                InfosDernierReleveRightType = RightType.ReadOnly;
            }
            else
            {
                // Blanks every field so nothing from a previous account stays visible under the
                // hidden block.
                DateImportDernierReleve = string.Empty;
                NbOperationsDernierReleve = string.Empty;
                ProvenanceDernierReleve = string.Empty;
                InfosDernierReleveRightType = RightType.Hidden;
            }

            return businessResult;
        }

        /// <summary>
        /// Chooses the item to make current. An exact match on idItemCourant wins at once; failing
        /// that, the last item matching idItemSuivantOuPrecedent; failing both, the first item.
        /// Example: rows A, B, C with a current id not found and neighbour id B select B. An empty
        /// collection leaves the position untouched.
        /// </summary>
        private void PositionnerSurElement(Guid? idItemCourant, Guid? idItemSuivantOuPrecedent)
        {
            if (CurrentEntities != null && CurrentEntities.HasElement())
            {
                var premierElement = CurrentItems.FirstOrDefault();

                if (idItemCourant.HasValue || idItemSuivantOuPrecedent.HasValue)
                {
                    foreach (EcritureUIView item in CurrentItems)
                    {
                        // break stops on the current item, so it outranks any neighbour match
                        // found before or after it.
                        if (GuidHelper.IsEqual(item.Id, idItemCourant))
                        {
                            premierElement = item;
                            break;
                        }
                        else if (GuidHelper.IsEqual(item.Id, idItemSuivantOuPrecedent))
                        {
                            // No break here, so a later current-id match can still replace this
                            // choice.
                            premierElement = item;
                        }
                    }
                }

                this.CurrentItems.MoveCurrentTo(premierElement);
            }
        }
        #endregion

        #region Propriéte

        /// <summary>
        /// Exprime s'il est possible de déplacer les colonnes
        /// </summary>
        public override bool AutoriseDeplacementColonnes
        {
            // Always true: columns of this grid can be reordered.
            get { return true; }
        }
        #endregion

        #region Méthodes protégées
        /// <summary>
        /// Converts the grid's visual column order into the focus strategy's order. Columns are
        /// sorted by DisplayIndex, mapped to their focus enum value, and passed with their index.
        /// Example: columns showing at indexes 2 and 0 are added as 0 then 2. Two columns mapping
        /// to the same enum value make Dictionary.Add throw ArgumentException.
        /// </summary>
        internal override void MettreAJourListeColonnes(ObservableCollection<DataGridColumn> observableCollection)
        {
            var cols = observableCollection.OrderBy(p => p.DisplayIndex).ToList();

            Dictionary<SaisieReleveBancaireColonneFocalisableEcri, int> result =
                new Dictionary<SaisieReleveBancaireColonneFocalisableEcri, int>();
            foreach (DataGridColumn col in cols)
            {
                SaisieReleveBancaireColonneFocalisableEcri enumcol = CorrespondanceColonneReleveBancaireDataGridFocus.GetEnumColonne(col);
                result.Add(enumcol, col.DisplayIndex);
            }
            ReleveBancaireFocusStrategie.MettreAJourOrdreColonnes(result);
        }
        #endregion

        #region gestion filtres

        /// <summary>
        /// Evénement de chargement initial du lookup type opération associé à la donnée de l'infobrique
        /// </summary>
        private void SaisieReleveBancaireModule_LookupTypeOperationInitialize(object sender,
            InitializeLookupModuleEventArgs<TypeOperationReleveBancaireLookupParam> e)
        {
            // Hands over the list instance filled by InitialiserListeTypeOperation, so the lookup
            // offers the types returned with the last load.
            e.Params.ListeTypeOperation = ListeTypeOperation;
        }

        private void SaisieReleveBancaireModule_LookupTypeVisibiliteInitialize(object sender, InitializeLookupModuleEventArgs<TypeVisibiliteOperationBancaireLookupParam> e)
        {
            // Passes the same collaborative flag that ValoriserFiltreParDefaut uses to restrict
            // the visibility value.
            e.Params.ModeCollaboratif = this.EstQualificationRBCollaboratif;
        }

        /// <summary>
        /// Chargement initial personnalisé du lookup Categorie
        /// </summary>
        /// <param name="sender">La source du lookup</param>
        /// <param name="e">Les arguments transmis par le lookup</param>
        private void SaisieReleveBancaireModule_LookupCategorieInitialize(object sender, InitializeLookupModuleEventArgs<CategorieLookupParams> e)
        {
            // Binds the category lookup to the current dossier and bank-statement categories;
            // entering unknown values is turned off while automatic creation is turned on.
            e.Params.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            e.Params.EstCategorieReleveBancaire = true;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        private void LibellePieceLookup_Initialize(object sender, InitializeLookupModuleEventArgs<LibellePieceLookupParam> e)
        {
            // The category is used only when a row is current and has bank data; otherwise
            // CategorieRecherche is left as the lookup set it.
            e.Params.ContexteChargement = this.ContexteLibelleAuto;

            if (this.CurrentItems.CurrentItem != null && this.CurrentItems.CurrentItem.InfosReleveBancaire != null)
            {
                e.Params.CategorieRecherche = this.CurrentItems.CurrentItem.InfosReleveBancaire.LibelleCategorieId;
            }
        }

        /// <summary>
        /// Charge la liste des modèles de type opération
        /// </summary>
        /// <param name="listeChargee">la liste des codes à charger</param>
        private void InitialiserListeTypeOperation(List<string> listeChargee)
        {
            // Clearing keeps the same list instance, so any lookup already given that reference
            // sees the new content; a new list is created only when none exists.
            if (ListeTypeOperation == null)
            {
                ListeTypeOperation = new List<TypeOperation>();
            }
            else
            {
                ListeTypeOperation.Clear();
            }
            // A null or empty code list leaves ListeTypeOperation empty.
            if (listeChargee != null && listeChargee.HasElement())
            {
                BusinessResult busResult = new BusinessResult();
                BusinessResult<TypeOperation> busRes;

                // Each code is fetched separately; a failed or null result is skipped, and all
                // failures are reported once after the loop.
                foreach (string idTypeOperation in listeChargee)
                {
                    busRes = this.TypeOperationDataProvider.ObtientTypeOperation(idTypeOperation);
                    busResult.Merge(busRes);
                    if (busRes.IsSuccess && busRes.Value != null)
                    {
                        ListeTypeOperation.Add(busRes.Value);
                    }
                }
                this.CheckBusinessResult(busResult);
            }
        }

        private void VueModule_ChargerFiltreVue(object sender, ConstruireDonneesFiltreEventArgs e)
        {
            // Resets every filter property from the saved defaults, then executes the apply
            // command without a parameter.
            ValoriserFiltreParDefaut();
            this.AppliquerFiltreCommand.Execute(null);
        }

        private void VueModule_FaireApresReinitialiserVue(object sender, EventArgs e)
        {
            // A view reset follows the same path as a load, so the filter goes back to its saved
            // default.
            ValoriserFiltreParDefaut();
            this.AppliquerFiltreCommand.Execute(null);
        }

        private void VueModule_ConstruireDonneesFiltre(object sender, ConstruireDonneesFiltreEventArgs e)
        {
            // A new dictionary is built on each call, one entry per save zone. Once a filter has
            // been applied its copy is saved, so later unapplied edits to the filter properties
            // are not saved.
            e.DictionnaireDonnees = new Dictionary<string, string>();
            e.DictionnaireDonnees.Add(ZoneSvgQueLibPieceVide, VueHelper.Serialiser(dernierFiltreApplique != null ? dernierFiltreApplique.UniquementLibelleVide : this.FiltreQueLibellePieceVide));
            e.DictionnaireDonnees.Add(ZoneSvgOperationsVisibles, VueHelper.Serialiser(dernierFiltreApplique != null ? dernierFiltreApplique.OperationVisible : this.FiltreOperationsVisibles));
            e.DictionnaireDonnees.Add(ZoneSvgTypeOperation, VueHelper.Serialiser(dernierFiltreApplique != null ? dernierFiltreApplique.CodeTypeOperation : this.FiltreTypeOperation));
            e.DictionnaireDonnees.Add(ZoneSvgCategories, VueHelper.Serialiser(dernierFiltreApplique != null ? dernierFiltreApplique.CategorieFiltre : this.FiltreCategorie));
        }

        /// <summary>
        /// Valorisation du filtre par défaut : désérialiser de la valeur en base (sur le serveur)
        /// </summary>
        public void ValoriserFiltreParDefaut()
        {
            // A missing default dictionary is treated as empty, so every value below falls back to
            // its default.
            var dico = VueModule.DonnerFiltreParDefaut();
            if (dico == null)
            {
                dico = new Dictionary<string, string>();
            }

            // Collaborative mode defaults to Tous and turns a stored Comptable into Tous; the
            // other mode defaults to Comptable and turns stored Collaboratif or Tous into
            // Comptable. Example: Tous saved, then reloaded outside collaborative mode, becomes
            // Comptable.
            if (EstQualificationRBCollaboratif)
            {
                this.FiltreOperationsVisibles = VueHelper.ValeurFiltre(ZoneSvgOperationsVisibles, dico, TypeVisibiliteOperationBancaire.Tous);
                if (this.FiltreOperationsVisibles == TypeVisibiliteOperationBancaire.Comptable)
                {
                    this.FiltreOperationsVisibles = TypeVisibiliteOperationBancaire.Tous;
                }
            }
            else
            {
                this.FiltreOperationsVisibles = VueHelper.ValeurFiltre(ZoneSvgOperationsVisibles, dico, TypeVisibiliteOperationBancaire.Comptable);
                if (this.FiltreOperationsVisibles == TypeVisibiliteOperationBancaire.Collaboratif ||
                    this.FiltreOperationsVisibles == TypeVisibiliteOperationBancaire.Tous)
                {
                    this.FiltreOperationsVisibles = TypeVisibiliteOperationBancaire.Comptable;
                }
            }

            // Remaining fallbacks: only-empty-label off, all operation types, all categories.
            this.FiltreQueLibellePieceVide = VueHelper.ValeurFiltre(ZoneSvgQueLibPieceVide, dico, false);
            this.FiltreTypeOperation = VueHelper.ValeurFiltre(ZoneSvgTypeOperation, dico, TypeOperationReleveBancaireLookupModule.Tous);
            this.FiltreCategorie = VueHelper.ValeurFiltre(ZoneSvgCategories, dico, TypeCategorieFiltreOperationBancaire.Tous);
        }

        #endregion

        /// <summary>
        /// évenemenet ewmiss lors de la création de l'EntityInstance
        /// </summary>
        private void MouvementUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<MouvementUI, MouvementUIView> e)
        {
            // Any movement created through the entity instance gets non-null bank data, as the
            // default movement built in ChargerInfosOperations does.
            if (e.NewEntity.InfosReleveBancaire == null)
            {
                e.NewEntity.InfosReleveBancaire = new MvtUiInfosReleveBancaire();
            }
        }

        /// <summary>
        /// évenemenet ewmiss lors de la création de l'EntityInstance
        /// </summary>
        private void EcritureUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<EcritureUI, EcritureUIView> e)
        {
            // Same guarantee for entries, so code reading InfosReleveBancaire on a new row does
            // not meet null.
            if (e.NewEntity.InfosReleveBancaire == null)
            {
                e.NewEntity.InfosReleveBancaire = new EcriUiInfosReleveBancaire();
            }
        }

        #region Properties internes

        public bool EstFiltreDeplie
        {
            get { return GetValue(EstFiltreDeplieProperty); }
            set { SetValue(EstFiltreDeplieProperty, value); }
        }

        #region Filtres

        /// <summary>
        /// Filter properties are stored through GetValue and SetValue on their property keys;
        /// ValoriserFiltreParDefaut writes the ones it restores.
        /// </summary>
        public DateTime? FiltreDateDebut
        {
            get { return GetValue(FiltreDateDebutProperty); }
            set { SetValue(FiltreDateDebutProperty, value); }
        }

        public DateTime? FiltreDateFin
        {
            get { return GetValue(FiltreDateFinProperty); }
            set { SetValue(FiltreDateFinProperty, value); }
        }

        /// <summary>
        /// Saved under ZoneSvgQueLibPieceVide; restored as false when absent.
        /// </summary>
        public bool FiltreQueLibellePieceVide
        {
            get { return GetValue(FiltreQueLibellePieceVideProperty); }
            set { SetValue(FiltreQueLibellePieceVideProperty, value); }
        }

        /// <summary>
        /// Kept to Comptable outside collaborative mode by ValoriserFiltreParDefaut.
        /// </summary>
        public TypeVisibiliteOperationBancaire FiltreOperationsVisibles
        {
            get { return GetValue(FiltreOperationsVisiblesProperty); }
            set { SetValue(FiltreOperationsVisiblesProperty, value); }
        }

        /// <summary>
        /// Type de l'opération
        /// </summary>
        public string FiltreTypeOperation
        {
            // Holds a type code or one of the lookup sentinels Tous or Vide, compared ordinally in
            // ChargerInfosOperations.
            get { return GetValue(FiltreTypeOperationProperty); }
            set { SetValue(FiltreTypeOperationProperty, value); }
        }

        /// <summary>
        /// Critère de filtre sur la catégorie
        /// </summary>
        public TypeCategorieFiltreOperationBancaire FiltreCategorie
        {
            // Restored from ZoneSvgCategories, defaulting to Tous.
            get { return GetValue(FiltreCategorieProperty); }
            set { SetValue(FiltreCategorieProperty, value); }
        }

        /// <summary>
        /// Liste des types d'opérations 
        /// </summary>
        public List<TypeOperation> ListeTypeOperation
        {
            get
            {
                // InitialiserListeTypeOperation clears and refills this instance rather than
                // replacing it, except when it is null.
                return GetValue(ListeTypeOperationProperty);
            }
            set
            {
                SetValue(ListeTypeOperationProperty, value);
            }
        }

        #endregion

        /// <summary>
        /// Information block associé à l'affichage des avertissements filtres
        /// </summary>
        public DataInformationBlockDisplayMode AfficherAvertissementFiltres
        {
            // Display mode of the information block holding filter warnings.
            get { return GetValue(AfficherAvertissementFiltresProperty); }
            set { SetValue(AfficherAvertissementFiltresProperty, value); }
        }

        /// <summary>
        /// Contient le solde de la banque
        /// </summary>
        public decimal SoldeBanque
        {
            get
            {
                // Set from the service's balance only when one is returned; soldeBanqueSauvegarde
                // keeps the same amount.
                return GetValue(SoldeBanqueProperty);
            }
            set
            {
                SetValue(SoldeBanqueProperty, value);
            }
        }

        #region Properties infos dernier relevé importé
        /// <summary>
        /// Date import dernier relevé importé
        /// </summary>
        public string DateImportDernierReleve
        {
            // Short date text, empty when no last statement exists or its import date is missing.
            get { return GetValue(DateImportDernierReleveProperty); }
            set { SetValue(DateImportDernierReleveProperty, value); }
        }

        /// <summary>
        /// Nombre d'opérations du dernier relevé importé
        /// </summary>
        public string NbOperationsDernierReleve
        {
            // Operation count as text; empty when no last statement was found.
            get { return GetValue(NbOperationsDernierReleveProperty); }
            set { SetValue(NbOperationsDernierReleveProperty, value); }
        }

        /// <summary>
        /// Provenance du dernier relevé importé
        /// </summary>
        public string ProvenanceDernierReleve
        {
            // Resource text of the provenance enum value; empty when no last statement was found.
            get { return GetValue(ProvenanceDernierReleveProperty); }
            set { SetValue(ProvenanceDernierReleveProperty, value); }
        }
        #endregion
        #endregion
    }
}

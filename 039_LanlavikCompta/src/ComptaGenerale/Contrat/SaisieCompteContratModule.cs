namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    #region using

    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs;
    using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
    using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
    using Lanlavik.Compta.ComptaGenerale.Contrat.RulesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContrat;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Data.PropertyDescription;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    #endregion

    /// <summary>
    ///Module pour la fonctionnalité 'Saisie compte contrat'.
    /// </summary>   
    public class SaisieCompteContratModule : UIListModule<CompteContratSaisieVisuel, CompteContratSaisieVisuelView>
    {
        /// <summary>
        /// Set by each save path that changes the list and read by Manager_AfterSaveExecuted; the
        /// sort is deferred until after the save completes, and each save starts by clearing it.
        /// </summary>
        private bool _triNecessaire;

        /// <summary>
        /// Filled by ChargerListeRadicalContratStandard in every load mode; it stays null until a
        /// load has run, and LibelleCompteStandard returns null in that case.
        /// </summary>
        private Dictionary<string, string> dictionnaireComptesStandards;

        /// <summary>
        ///Indique si la modification est possible
        /// </summary>
        private bool _estModificationPossible = true;

        /// <summary>
        /// Fixed once by PreparationModule before loading; every load, add and delete path branches
        /// on it, so changing it later leaves the collections built for another mode.
        /// </summary>
        private EnumProvenance _mode;

        /// <summary>
        /// Reset to NiveauCompteEnCreationParDefaut before each save, so a level chosen for one new
        /// row does not carry over to the next.
        /// </summary>
        private EnumNiveauCompte niveauCompteEnCreation;

        /// <summary>
        /// Root accounts from the levels above the current mode, plus root accounts added during
        /// the session outside standard mode. It is rebuilt on each dossier or template load.
        /// </summary>
        private EntityCollection<CompteContratSaisieVisuel> listeCompleteRadicaux;

        /// <summary>
        /// These three dictionaries map a root account code to its Id, one per origin. Add throws
        /// on a duplicate code, so one code may appear only once per origin.
        /// </summary>
        private Dictionary<string, Guid> radicauxDossier;

        private Dictionary<string, Guid> radicauxEtalon;

        private Dictionary<string, Guid> radicauxStandard;

        /// <summary>
        /// The dossier load runs inside the constructor, before a caller can receive errors. A
        /// failure is parked here and handed out through the out parameter of the constructor
        /// below.
        /// </summary>
        private BusinessResult _brEnAttente = null;

        #region Constructeurs

        public SaisieCompteContratModule(EnumProvenance mode)
            : base(UIListModuleOptions.ItemSaveMode)
        {
            // Loading happens here, so the module is filled as soon as it is built.
            this.PreparationModule(mode);
        }

        /// <summary>
        /// Picks the template or client-file mode from the current dossier context and returns any
        /// load error through br instead of raising it during construction.
        /// </summary>
        public SaisieCompteContratModule(out BusinessResult br)
            : base(UIListModuleOptions.ItemSaveMode)
        {
            br = new BusinessResult();

            if (this.InstanceFor<ContextDossierCourant>().EstDossierEtalon)
            {
                this.PreparationModule(EnumProvenance.Etalon);
            }
            else
            {
                this.PreparationModule(EnumProvenance.Dossier);
            }

            // Only the dossier load sets _brEnAttente. The field is cleared after the merge so the
            // same errors are not reported twice.
            if (this._brEnAttente != null && this._brEnAttente.HasViolations())
            {
                br.Merge(this._brEnAttente);
                this._brEnAttente = null;
            }
        }
        #endregion

        #region Prétraitements

        #region Prétraitements: Accesseurs d'états

        #region AccessibiliteGrille

        /// <summary>
        /// Accessibilité de la grille en fonction de si on est en lecture seul ou non
        /// </summary>
        [DependOn("EstModificationPossible")]
        public RightType AccessibiliteGrille
        {
            get
            {
                return EstModificationPossible ? RightType.Update : RightType.ReadOnly;
            }
        }

        #endregion

        #region VisibiliteNavigateur
        /// <summary>
        /// Visibilité du Navigateur en fonction de si Modification possible ou non
        /// </summary>
        [DependOn("EstModificationPossible")]
        public Visibility VisibiliteNavigateur
        {
            get
            {
                return EstModificationPossible ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion

        #region EstModificationPossible

        /// <summary>
        /// Indique s'il est possible de modifier la grille
        /// </summary>
        [DependOn("Mode")]
        public bool EstModificationPossible
        {
            get
            {
                // A read-only state set through the setter always wins, whatever the mode. For
                // example, a failed dossier load keeps the grid disabled even if the fiscal year
                // is open.
                if (!this._estModificationPossible)
                {
                    return this._estModificationPossible;
                }

                switch (this.Mode)
                {
                    case EnumProvenance.Lanlavik:
                        return false;

                    case EnumProvenance.Etalon:
                        return true;

                    // The current fiscal year is reloaded on every read, and the grid and
                    // navigator properties read this getter too. Editing is allowed only if that
                    // load succeeds, returns a year, and the year is neither closed nor archived.
                    case EnumProvenance.Dossier:
                        BusinessResult<Exercice> brExerciceEnCours = this.InstanceFor<ExerciceDataProvider>().ChargerExercice(this.InstanceFor<ContextDossierCourant>().DossierCourant.Id, this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut);
                        return this.CheckBusinessResult(brExerciceEnCours) && brExerciceEnCours.Value != null && !ExerciceRules.EstExerciceClosOuArchive(brExerciceEnCours.Value);

                    default:
                        return false;
                }
            }

            set
            {
                // Only the move from true to false is kept. Once editing is blocked it can never
                // be turned back on, and assigning true is ignored.
                if (this._estModificationPossible == true && value == false)
                {
                    this._estModificationPossible = value;
                }
            }
        }
        #endregion

        #region Entities

        /// <summary>
        ///Obtient la collection des entités.
        /// </summary>
        public EntityCollection<CompteContratSaisieVisuel> Entities
        {
            get { return this.CurrentEntities; }
        }
        #endregion

        #region Visibilité

        /// <summary>
        ///Obtient ou définit VisibiliteParametrageStandard
        /// </summary>
        [DependOn("Mode")]
        public Visibility VisibiliteParametrageStandard
        {
            get
            {
                if (this.Mode != EnumProvenance.Lanlavik)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Visibilité de AffecterCellulePrecedenteCommand
        /// </summary>
        [DependOn("Mode")]
        public Visibility VisibiliteAffecterCellulePrecedenteCommand
        {
            get
            {
                if (this.Mode == EnumProvenance.Lanlavik)
                {
                    // En standard => Invisible
                    return Visibility.Collapsed;
                }
                else
                {
                    // En vision dossier / étalon => Visible
                    return Visibility.Visible;
                }
            }
        }

        /// <summary> 
        /// Visibilité de la colonne Assurance
        /// </summary>
        public Visibility VisibiliteColonneAssurance
        {
            get
            {
                return ManagerPreferenceContrat.Instance.EntitePreference.GestionAss.Value == true ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Visibilité de la colonne prestation annexe /  Force de vente
        /// </summary>
        public Visibility VisibiliteColonnePrestationAnnexe
        {
            get
            {
                return ManagerPreferenceContrat.Instance.EntitePreference.GestionPrest.Value == true ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Le type de compte en création par défaut
        /// </summary>
        public EnumNiveauCompte NiveauCompteEnCreationParDefaut
        {
            get
            {
                // Client-file mode creates detail accounts by default. Standard and template modes
                // create root accounts.
                if (this._mode == EnumProvenance.Dossier)
                {
                    return EnumNiveauCompte.Detail;
                }
                else
                {
                    return EnumNiveauCompte.Radical;
                }
            }
        }

        /// <summary>
        /// Mode d'affichage du module: Le mode standard, étalon ou dossier
        /// </summary>
        public EnumProvenance Mode
        {
            get
            {
                return this._mode;
            }

            set
            {
                this._mode = value;
                this.RaisePropertyChanged(nameof(Mode));
            }
        }
        /// <summary>
        /// Type de compte pour l'ajout de compte
        /// </summary>
        public EnumNiveauCompte NiveauCompteEnCreation
        {
            get
            {
                return this.niveauCompteEnCreation;
            }

            set
            {
                this.niveauCompteEnCreation = value;
            }
        }

        /// <summary>
        /// Liste des radicaux du plan comptable contrat.
        /// </summary>
        public EntityCollection<CompteContratSaisieVisuel> ListeCompleteRadicaux
        {
            get
            {
                return this.listeCompleteRadicaux;
            }
        }

        /// <summary>
        /// Dictionnaire des radicaux de niveau radical de la vision dossier
        /// </summary>
        public Dictionary<string, Guid> RadicauxDossier
        {
            get
            {
                return this.radicauxDossier;
            }
        }

        /// <summary>
        /// Dictionnaire des radicaux de niveau radical de la vision étalon
        /// </summary>
        public Dictionary<string, Guid> RadicauxEtalon
        {
            get
            {
                return this.radicauxEtalon;
            }
        }

        /// <summary>
        /// Dictionnaire des radicaux de niveau radical de la vision standard
        /// </summary>
        public Dictionary<string, Guid> RadicauxStandard
        {
            get
            {
                return this.radicauxStandard;
            }
        }

        /// <summary>
        ///Retourne le DataProvider devant être utilisé pour les comptes dossier
        /// </summary>
        public CompteDataProvider CompteDataProvider
        {
            get
            {
                return this.InstanceFor<CompteDataProvider>();
            }
        }

        #endregion Visibilité

        #region Méthodes

        /// <summary>
        /// Méthode qui retourne le libellé d'un compte depuis son numéro
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <returns></returns>
        public string ObtenirLibelleDepuisNumeroCompteDossier(string numeroCompte)
        {
            if (string.IsNullOrEmpty(numeroCompte))
            {
                return null;
            }

            // Looked up for the current dossier and its default fiscal year. Returns null if the
            // load fails or finds no account.
            BusinessResult<Compte> brCompte = this.CompteDataProvider.ChargerCompteParNumero(this.InstanceFor<ContextDossierCourant>().DossierCourant.Id, this.InstanceFor<ContextDossierCourant>().ExerciceParDefaut.Id, numeroCompte);
            if (this.CheckBusinessResult(brCompte) && brCompte.Value != null)
            {
                return brCompte.Value.CompteInfosExercice.Libelle;
            }

            return null;
        }

        /// <summary>
        /// Méthode qui retourne le libellé d'un compte depuis son numéro
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <returns></returns>
        public string ObtenirLibelleDepuisNumeroCompteEtalon(string numeroCompte)
        {
            if (!string.IsNullOrEmpty(numeroCompte))
            {
                // The number is brought to the template length by MettreAJourLongueurCompteEtalon
                // before the lookup, and the dossier's account number size is passed along.
                BusinessResult<CompteEtalon> brCompteEtalon = CompteDataProvider.ChargerCompteEtalon(this.InstanceFor<ContextDossierCourant>().DossierCourant.Id, CompteRules.MettreAJourLongueurCompteEtalon(numeroCompte), false, (int)this.InstanceFor<ContextDossierCourant>().TailleNumeroCompte);
                if (this.CheckBusinessResult(brCompteEtalon) && brCompteEtalon.Value != null)
                {
                    return brCompteEtalon.Value.Libelle;
                }
            }

            return null;
        }

        /// <summary>
        /// Méthode qui retourne le libellé d'un compte depuis son numéro
        /// </summary>
        /// <param name="numeroCompte1"></param>
        /// <param name="numeroCompte2"></param>
        /// <returns></returns>
        public string ObtenirLibelleDepuisNumeroCompte(string numeroCompte1, string numeroCompte2)
        {
            // With no first number, returns "number : label" for the second one, for example
            // "401000 : Fournisseurs". Otherwise only the label of the first number is returned.
            if (string.IsNullOrEmpty(numeroCompte1))
            {
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} : {1}", numeroCompte2, this.ObtenirLibelleDepuisNumeroCompteDossier(numeroCompte2));
            }
            else
            {
                return this.ObtenirLibelleDepuisNumeroCompteDossier(numeroCompte1);
            }
        }
        #endregion
        #endregion
        #endregion

        #region Evénements 

        /// <summary>
        /// Levé après sauvegarde lorsque c'est un nouveau compte
        /// </summary>
        public event EventHandler Saved;
        #endregion

        #region Traitements

        #region Traitements: Méthodes génériques

        /// <summary>
        /// Méthode qui retourne le libellé d'un compte standard
        /// </summary>
        /// <param name="numeroCompte"> le numéro du compte standard</param>
        /// <returns> libellé du compte standard passé en paramètre</returns>
        public string LibelleCompteStandard(string numeroCompte)
        {
            //si le get est nul, on a pas charger le plan comptable standard, donc on retourne null
            if (this.dictionnaireComptesStandards == null)
            {
                return null;
            }

            string libelleRetour = string.Empty;
            // TryGetValue throws if numeroCompte is null. An empty stored label is treated as no
            // label.
            if (this.dictionnaireComptesStandards.TryGetValue(numeroCompte, out libelleRetour))
            {
                //le get peut être nul si c'est un compte detail
                if (string.IsNullOrEmpty(libelleRetour))
                {
                    return null;
                }

                return libelleRetour;
            }

            return null;
        }

        /// <summary>
        /// Méthode qui trie la liste des comptes contrats
        /// </summary>
        /// <param name="module"> Module dont la liste des comptes contrats doit être triée </param>
        public static void TrierPlanComptable(SaisieCompteContratModule module)
        {
            // Sorts the visible items using all three root account dictionaries. The dictionaries
            // must already be loaded for the current mode.
            CompteContratRulesVisuel.TrierVuePlanComptable(module.CurrentItems, module.radicauxDossier, module.radicauxEtalon, module.RadicauxStandard);
        }

        #endregion

        #region Traitements: Actions

        /// <summary>
        /// Gestion de l'action recopier automatique qui permet de savoir si on renseigne le libellé en fonction du code
        /// </summary>
        /// <returns>indique si l'action de recopier automatique est possible</returns>
        public bool VerifierRecopiePossible()
        {
            // Reads CurrentItem with no null check, so a current row must exist.
            return this.CurrentItems.CurrentItem.VerifierPresenceCode();
        }
        #endregion

        #endregion

        #region Méthodes privées

        private void PreparationModule(EnumProvenance mode)
        {
            // Runs before loading so the maximum sizes of the matching account numbers are in
            // place when rows are built.
            CompteContratSaisieVisuelView.MiseAJourTailleMaxiComptesDeCorrespondances();

            // Mode must be set before the default creation level is computed and before loading,
            // because both read it.
            this.Mode = mode;
            this.niveauCompteEnCreation = this.NiveauCompteEnCreationParDefaut;

            //Liaisons des handlers pour les actions
            this.CablageEvenementsActions();

            //Chargement des comptes dans la grille
            this.Manager.LoadExecutedDefault(this);

            //Liaisons des handlers pour les actions
            this.CablageEvenementsValidations();
        }

        #region Cablage evenements

        /// <summary>
        /// Cablage des événements sur les actions
        /// </summary>
        private void CablageEvenementsActions()
        {
            this.Manager.LoadExecuted += this.Manager_LoadExecuted;
            this.Manager.SaveExecuted += this.Manager_SaveExecuted;
            this.Manager.AfterSaveExecuted += this.Manager_AfterSaveExecuted;
            CurrentItemsProperty.DeleteItems += this.CurrentItemsProperty_DeleteItems;
        }

        /// <summary>
        /// Méthode permettant de retirer du compte supprimé de la liste complète, de retirer tous les liens du
        /// compte vers lui-même dans la propriété RadicalContratRatt.
        /// </summary>
        /// <param name="sender">L'émetteur.</param>
        /// <param name="e">Les arguments.</param>
        private void CurrentItemsProperty_DeleteItems(object sender, DeleteItemsEventArgs<CompteContratSaisieVisuelView> e)
        {
            EntityCollection<CompteContratSaisieVisuel> lCompleteCompte = this.CurrentEntities;
            var tailleDebut = lCompleteCompte.Count;
            ListView<CompteContratSaisieVisuelView> vue = this.CurrentItems;
            // Only rows already saved are passed to RetirerRadicalSuperflux. A row still being
            // added has no counterpart to remove.
            foreach (CompteContratSaisieVisuelView vueRadical in e.DeleteItems)
            {
                if (!vueRadical.IsAdding)
                {
                    CompteContratRulesVisuel.RetirerRadicalSuperflux(vueRadical, lCompleteCompte, vue);
                }
            }

            // Si le nombre de comptes est modifié on re-trie le plan comptable
            // En suppression de comptes en masse la différence peut être supérieure à 1
            if (tailleDebut != lCompleteCompte.Count)
            {
                CompteContratRulesVisuel.TrierVuePlanComptable(this.CurrentItems, this.RadicauxDossier, this.RadicauxEtalon, this.RadicauxStandard);
            }

            // Refreshes the bindings once after the whole batch of deletes.
            this.RaisePropertiesChanged();
        }

        /// <summary>
        /// Cablage des événements sur les validations
        /// </summary>
        private void CablageEvenementsValidations()
        {
            CurrentItemsProperty.PreviewDeleteItems += this.CurrentItemsProperty_PreviewDeleteItems;
        }

        #endregion Cablage evenements

        #region Actions

        #region Actions: Enregistrement
        /// <summary>
        ///Enregistre le compte courant selon son état de modification
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Cleared first so a sort is queued only by the branch below that changes the list.
            this._triNecessaire = false;

            // Turns the display analytic settings back into the business form before saving. No
            // display settings gives null.
            this.CurrentItems.CurrentItem.Entity.AnalytiqueCompteContrat = this.CurrentItems.CurrentItem.ParamSaisieAffectationUI == null ? null : ParamSaisieAffectationUITransformation.Transformer(this.CurrentItems.CurrentItem.ParamSaisieAffectationUI.Entity, this.CurrentItems.CurrentItem.Id);

            // Cleared before the write so later reads of contract accounts do not return stale
            // data.
            CompteContratDataProvider.InvaliderCache();

            BusinessResult br = new BusinessResult();
            this.NiveauCompteEnCreation = this.NiveauCompteEnCreationParDefaut;

            // Any state other than Updated or Added is treated as a delete.
            switch (this.CurrentItems.CurrentItem.UpdatesPendingState)
            {
                //Mise à jour
                case UpdatesPendingState.Updated:
                    this.ModifieCompteOuRadical(ref br);
                    break;
                
                //Nouveau compte
                case UpdatesPendingState.Added:
                    this.AjoutCompteOuRadical(ref br);
                    break;
                
                //Suppréssion
                default:
                    this.SupprimeCompteOuRadical(ref br);
                    break;
            }

            // Raises whatever errors were collected by the branch that ran.
            this.ThrowBusinessResult(br);
        }

        /// <summary>
        /// Méthode permettant de retrier le plan comptable après la sauvgarde si necessaire 
        /// </summary>
        /// <param name="sender">The originator of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (this._triNecessaire)
            {
                SaisieCompteContratModule.TrierPlanComptable(this);
            }
        }

        /// <summary>
        /// Méthode permettant de supprimer un compte/radical dans la base
        /// </summary>
        /// <param name="br"> business result contenant les erreurs </param>
        private void SupprimeCompteOuRadical(ref BusinessResult br)
        {
            // Handles exactly one deleted entity. Zero or several deleted entities give no delete
            // and no sort.
            if (this.DeletedEntities.Count != 1)
            {
                return;
            }

            // The in-memory dictionaries and the links pointing to the root account are cleaned
            // before the server delete. They stay cleaned even if that delete then fails.
            this.SuppressionRadical(this.DeletedEntities[0]);
            this.MiseAJourLienRadicalSiNecessaire(this.DeletedEntities[0]);
            this._triNecessaire = true;

            BusinessResult result;
            CompteContratAdaptateur.SupprimerCompteContratGlobal(this.DeletedEntities[0], out result);
            br.Merge(result);
        }

        /// <summary>
        /// Méthode permettant de Mettre à jour un compte/radical dans la base
        /// </summary>
        /// <param name="br"> business result contenant les erreurs </param>
        private void ModifieCompteOuRadical(ref BusinessResult br)
        {
            BusinessResult result;
            CompteContratAdaptateur.EnregistrerCompteContratGlobal(this.CurrentItems.CurrentItem.Entity, this, out result);
            br.Merge(result);
        }

        /// <summary>
        /// Méthode permettant d'ajouter un compte/radical dans la base
        /// </summary>
        /// <param name="br"> Business result contenant les erreurs. </param>
        private void AjoutCompteOuRadical(ref BusinessResult br)
        {
            // Si c'est le premier compte du plan sélectionné on met a jour le radical de ce copte et l'id Rat
            this.CurrentItems.CurrentItem.AjouterRadicalLePlusProche(); 

            BusinessResult result;
            CompteContratAdaptateur.EnregistrerCompteContratGlobal(this.CurrentItems.CurrentItem.Entity, this, out result);
            br.Merge(result);

            // Ajout du compte dans la liste globale 
            if (BusinessResultHelperCompta.IsSuccess(br))
            {
                this.AjoutRadical(this.CurrentItems.CurrentItem);
            }

            if (BusinessResultHelperCompta.IsSuccess(br))
            {
                //afin de pouvoir recharger le compte dans les comptes de correspondances
                if (this.Saved != null)
                {
                    this.Saved(this, null);
                }

                if (this.CurrentItems.CurrentItem.NiveauCompte == EnumNiveauCompte.Radical)
                {
                    // br is replaced here by the out parameter, so earlier messages kept in it are
                    // no longer raised after this point.
                    CompteContratRulesVisuel.MettreAjourRadicauxAssociesPlanComptableSaufCompteEnCours(this.CurrentItems, this.CurrentItems.CurrentItem, this.RadicauxDossier, this.RadicauxEtalon, this.radicauxStandard, this.listeCompleteRadicaux, this, out br);

                    if (BusinessResultHelperCompta.HasViolations(br))
                    {
                        this.ThrowBusinessResult(br);
                        // The return skips setting _triNecessaire, but AjoutRadical above has
                        // already set it.
                        return;
                    }
                }

                // Le plan Comptable doit être re-trié s'il y a eu un 1er enregistrement
                this._triNecessaire = true;
            }
        }

        #endregion Actions: Enregistrement

        #region Actions: Chargement
        /// <summary>
        /// Charge la liste des comptes affichés par défaut.
        /// </summary>
        /// <param name="sender">The originator of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            switch (this.Mode)
            {
                case EnumProvenance.Lanlavik:
                    this.ChargerPlanComptableContratStandard();
                    break;
                case EnumProvenance.Etalon:
                    this.ChargerPlanComptableContratEtalon();
                    break;
                case EnumProvenance.Dossier:
                    this.ChargerPlanComptableContratDossier();
                    break;
            }

            // Runs in every mode, even if loading failed and the collections are partly empty.
            TrierPlanComptable(this);
            this.CurrentItems.MoveCurrentToFirst();
        }

        /// <summary>
        /// Ajout du radical dans les listes adaptées.
        /// </summary>
        /// <param name="vueRadicalContrat"> le viewmodel du radical </param>
        private void AjoutRadical(CompteContratSaisieVisuelView vueRadicalContrat)
        {
            // Ce n'est pas un radical
            if (this.CurrentItems.CurrentItem.NiveauCompte != EnumNiveauCompte.Radical)
            {
                // Tests CurrentItem and not the parameter. The only caller passes CurrentItem, so
                // they are the same row.
                return;
            }

            //Ajout du radical dans la collection complete, sauf en mode standard
            if (this._mode != EnumProvenance.Lanlavik)
            {
                // In standard mode the full root account list is not used, so the new root account
                // is not added to it.
                this.listeCompleteRadicaux.Add(vueRadicalContrat.Entity);
            }

            //Ajout du radical dans la collection dictionnaire de radicaux adapté
            switch (vueRadicalContrat.Provenance)
            {
                case EnumProvenance.Lanlavik:
                    // A root account is put only in the dictionary of another level. The current
                    // level's root accounts are already the grid rows. Dossier root accounts are
                    // kept in every mode.
                    if (this._mode != EnumProvenance.Lanlavik)
                    {
                        this.radicauxStandard.Add(vueRadicalContrat.Code, vueRadicalContrat.Id);
                    }

                    break;
                case EnumProvenance.Etalon:
                    if (this._mode != EnumProvenance.Etalon)
                    {
                        this.radicauxEtalon.Add(vueRadicalContrat.Code, vueRadicalContrat.Id);
                    }

                    break;
                case EnumProvenance.Dossier:

                    // Ajout le radical pour tous les modes
                    this.radicauxDossier.Add(vueRadicalContrat.Code, vueRadicalContrat.Id);
                    break;
                default:
                    break;
            }

            // Désactivation de la validation de suppression pendant le retrait des radicaux superflus
            CurrentItemsProperty.PreviewDeleteItems -= this.CurrentItemsProperty_PreviewDeleteItems;
            try
            {
                // Suppression sur le radical
                EntityCollection<CompteContratSaisieVisuel> lCastedCollCompteContrat = this.CurrentEntities;
                CompteContratSaisieVisuel radicalASupprimer = CompteContratRulesVisuel.RetirerRadicalSuperfluxDepuisRadical(vueRadicalContrat, lCastedCollCompteContrat);
                this.MiseAJourLienRadicalSiNecessaire(radicalASupprimer);
            }
            finally
            {
                CurrentItemsProperty.PreviewDeleteItems += this.CurrentItemsProperty_PreviewDeleteItems;
            }

            this._triNecessaire = true;
        }

        /// <summary>
        /// Suppresion du radical dans les listes adaptées.
        /// </summary>
        /// <param name="radicalVisuel"> le viewmodel du radical </param>
        private void SuppressionRadical(CompteContratSaisieVisuel radicalVisuel)
        {
            //Ce n'est pas un radical
            if (radicalVisuel.NiveauCompte != EnumNiveauCompte.Radical)
            {
                return;
            }

            //Retrait du radical de la collection dictionnaire de radicaux adapté
            switch (radicalVisuel.Provenance)
            {
                case EnumProvenance.Lanlavik:
                    // This mirrors the checks in AjoutRadical so the same dictionaries are emptied
                    // that were filled. Remove does nothing when the code is missing.
                    if (this._mode != EnumProvenance.Lanlavik)
                    {
                        this.radicauxStandard.Remove(radicalVisuel.Code);
                    }

                    break;
                case EnumProvenance.Etalon:
                    if (this._mode != EnumProvenance.Etalon)
                    {
                        this.radicauxEtalon.Remove(radicalVisuel.Code);
                    }

                    break;
                case EnumProvenance.Dossier:
                    // Supprimer le radical pour tous les modes
                    this.radicauxDossier.Remove(radicalVisuel.Code);
                    break;
                default:
                    break;
            }

            //Suppression du radical dans la collection complete            
            this.ListeCompleteRadicaux.Remove(radicalVisuel);
        }

        /// <summary>
        /// Met a jour la collection RadicalContratRatt
        /// </summary>
        /// <param name="radicalVisuel"> Radical a supprimer </param>
        private void MiseAJourLienRadicalSiNecessaire(CompteContratSaisieVisuel radicalVisuel)
        {
            // RetirerRadicalSuperfluxDepuisRadical can return null when no root account was
            // removed.
            if (radicalVisuel == null)
            {
                return;
            }

            foreach (var vue in this.CurrentItems)
            {
                vue.MiseAJourLienRadicalSiNecessaire(radicalVisuel.Id);
            }
        }
        #endregion Actions: Chargement

        #region Actions: Suppression
        /// <summary>
        /// Méthode qui valide la suppression des comptes et l'annule en cas de violation
        /// </summary>
        /// <param name="sender"> The originator of the event. </param>
        /// <param name="e"> The event arguments. </param>
        private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<CompteContratSaisieVisuelView> e)
        {
            BusinessResult br = new BusinessResult();
            foreach (CompteContratSaisieVisuelView compteSupprime in e.DeleteItems)
            {
                BusinessResult brSuppression;
                // Each row is checked for the current mode and all violations are merged. One
                // failing row cancels the whole delete.
                CompteContratRulesVisuel.ValiderSuppression(compteSupprime.Entity, this._mode, out brSuppression);
                br.Merge(brSuppression);
            }

            this.ThrowBusinessResult(br);
            // Setting Handled to true cancels the delete.
            e.Handled = !BusinessResultHelperCompta.IsSuccess(br);
        }
        #endregion Actions: Suppression

        #endregion

        #region chargement

        /// <summary>
        /// Méthode qui charge la liste des comptes en mode dossier
        /// </summary>
        private void ChargerPlanComptableContratDossier()
        {
            BusinessResult brPlanComptableContratDossier;
            List<CompteContratSaisieVisuel> listPlanComptableContratDossier = CompteContratAdaptateur.ChargerListeCompteContrat(this, out brPlanComptableContratDossier);
            if (brPlanComptableContratDossier.IsSuccess)
            {
                // The collections are created only after the dossier accounts load successfully.
                // If that load fails they keep their previous value, which is null on a first
                // load.
                this.listeCompleteRadicaux = new EntityCollection<CompteContratSaisieVisuel>();
                this.radicauxEtalon = new Dictionary<string, Guid>();
                this.radicauxDossier = new Dictionary<string, Guid>();
                this.radicauxStandard = new Dictionary<string, Guid>();

                //Liste des radicaux contrat étalon associée automatiquement ou non par défaut
                BusinessResult brCompteContratEtalon;
                List<CompteContratSaisieVisuel> listPlanComptableContratEtalon;

                // Template root accounts are used only when both template options are active.
                // Otherwise the dossier's own root accounts are used.
                if (this.InstanceFor<ContextDossierCourant>().EstEtalonCompteActifPres && this.InstanceFor<ContextDossierCourant>().EstEtalonEmpruntContratPresActif)
                {
                    listPlanComptableContratEtalon = CompteContratAdaptateur.ChargerListeRadicalContratEtalon(this, out brCompteContratEtalon);
                }
                else
                {
                    listPlanComptableContratEtalon = CompteContratAdaptateur.ChargerListeRadicalContratDossier(this, out brCompteContratEtalon);
                }

                brPlanComptableContratDossier.Merge(brCompteContratEtalon);

                //Liste des radicaux contrat standard associée automatiquement ou non par défaut
                if (brPlanComptableContratDossier.IsSuccess)
                {
                    // The same out variable is reused for the standard load result, which is
                    // merged into the overall result.
                    List<CompteContratSaisieVisuel> listPlanComptableContratStandard = CompteContratAdaptateur.ChargerListeRadicalContratStandard(this, out this.dictionnaireComptesStandards, out brCompteContratEtalon);
                    brPlanComptableContratDossier.Merge(brCompteContratEtalon);
                    if (brPlanComptableContratDossier.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listPlanComptableContratStandard))
                    {
                        // Standard root accounts are added to the template list, so one loop below
                        // sorts every root account by origin.
                        listPlanComptableContratEtalon.AddRange(listPlanComptableContratStandard);
                    }
                }

                if (brPlanComptableContratDossier.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listPlanComptableContratEtalon))
                {
                    this.ListeCompleteRadicaux.AddRange(listPlanComptableContratEtalon);
                    foreach (CompteContratSaisieVisuel compte in listPlanComptableContratEtalon)
                    {
                        switch (compte.Provenance)
                        {
                            case EnumProvenance.Lanlavik:
                                this.RadicauxStandard.Add(compte.Code, compte.Id);
                                break;
                            case EnumProvenance.Etalon:
                                this.RadicauxEtalon.Add(compte.Code, compte.Id);
                                break;
                            case EnumProvenance.Dossier:
                                this.RadicauxDossier.Add(compte.Code, compte.Id);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // The analytic conversion covers the dossier accounts and the root accounts together.
            // It is skipped on failure or if any list is null.
            if (brPlanComptableContratDossier.IsSuccess && listPlanComptableContratDossier != null && this.ListeCompleteRadicaux != null)
            {
                // Transformer les parametres metiers de l'analytique en parametre UI
                brPlanComptableContratDossier.Merge(TransformerAnalytiqueMetierVersUI(listPlanComptableContratDossier.Concat(this.ListeCompleteRadicaux)));

                if (brPlanComptableContratDossier.IsSuccess)
                {
                    this.CurrentEntities.AddRange(listPlanComptableContratDossier);

                    EntityCollection<CompteContratSaisieVisuel> listCompleteCompte = this.CurrentEntities;
                    // Errors from this step are merged and kept for later, like a load failure.
                    BusinessResult brRadicauxDansPlan;
                    CompteContratRulesVisuel.ChargerRadicauxDansPlanComptableContratDossier(this.RadicauxDossier, this.RadicauxEtalon, this.RadicauxStandard, this.ListeCompleteRadicaux, listCompleteCompte, this.CurrentItems, out brRadicauxDansPlan);
                    brPlanComptableContratDossier.Merge(brRadicauxDansPlan);
                    if (!brPlanComptableContratDossier.IsSuccess)
                    {
                        this._brEnAttente = brPlanComptableContratDossier;
                        this.EstModificationPossible = false;
                    }
                }
            }
            else
            {
                // Pour Affichage Modulaire et Module, stocker le business résult et le levé plus tard quand le module est créé et l'affichage modulaire chargé
                this._brEnAttente = brPlanComptableContratDossier;
                this.EstModificationPossible = false;
            }
        }

        /// <summary>
        /// Transforme les parametres metiers de l'analytique en parametre UI.
        /// </summary>
        /// <param name="listeCptContratVisuel"> liste des comptes dossier et radicaux _étalon associé </param>
        /// <returns> BusinessResult des erreurs </returns>
        private BusinessResult TransformerAnalytiqueMetierVersUI(IEnumerable<CompteContratSaisieVisuel> listeCptContratVisuel)
        {
            Guid idDossierCourant = this.InstanceFor<ContextDossierCourant>().DossierCourant.Id;
            BusinessResult br = new BusinessResult();
            // The first open fiscal year is used, not the default one used by
            // EstModificationPossible. If there is no open year or no axis, no conversion happens
            // and no error is returned.
            BusinessResult<Exercice> brExerciceEnCours = this.InstanceFor<ExerciceDataProvider>().ChargerPremierExerciceOuvert(idDossierCourant);
            br.Merge(brExerciceEnCours);

            if (br.IsSuccess && brExerciceEnCours.Value != null)
            {
                BusinessResult<IEnumerable<Axe>> brAxeExerciceEnCours = this.InstanceFor<AxeDataProvider>().ChargerListeAxe(null, idDossierCourant, brExerciceEnCours.Value.Id);
                br.Merge(brAxeExerciceEnCours);

                if (br.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brAxeExerciceEnCours.Value))
                {
                    // Only accounts that carry analytic settings get display settings. The others
                    // keep theirs unchanged.
                    foreach (CompteContratSaisieVisuel compteContratVisuel in listeCptContratVisuel.Where(c => c.AnalytiqueCompteContrat != null))
                    {
                        compteContratVisuel.ParamSaisieAffectationUI = ParamSaisieAffectationUITransformation.Transformer(idDossierCourant, brExerciceEnCours.Value.Id, compteContratVisuel.Id, compteContratVisuel.AnalytiqueCompteContrat, brAxeExerciceEnCours.Value);
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Méthode qui Charge la liste des comptes en mode étalon
        /// </summary>
        private void ChargerPlanComptableContratEtalon()
        {
            BusinessResult br = new BusinessResult();
            BusinessResult brCompteContratEtalon;

            // Liste des comptes contrat étalon associées automatiquement ou non par défaut.
            List<CompteContratSaisieVisuel> listPlanComptableContratEtalon = CompteContratAdaptateur.ChargerListeRadicalContratEtalon(this, out brCompteContratEtalon);
            br.Merge(brCompteContratEtalon);

            if (br.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listPlanComptableContratEtalon))
            {
                // Transformer les parametres metiers de l'analytique en parametre UI.
                br.Merge(TransformerAnalytiqueMetierVersUI(listPlanComptableContratEtalon));

                if (br.IsSuccess)
                {
                    this.CurrentEntities.AddRange(listPlanComptableContratEtalon);
                }
            }

            if (br.IsSuccess)
            {
                // Liste des radicaux contrat standard associée automatiquement ou non par défaut.
                BusinessResult brCompteContratStandard;
                List<CompteContratSaisieVisuel> listPlanComptableContratStandard = CompteContratAdaptateur.ChargerListeRadicalContratStandard(this, out this.dictionnaireComptesStandards, out brCompteContratStandard);
                br.Merge(brCompteContratStandard);

                // Initialisation des collectino, cest bien que cest fait ici
                // Car dans le cas en dessous c empli  listePlanComptableContratstandard qui fait partie de listeCompleteRadicaux
                this.listeCompleteRadicaux = new EntityCollection<CompteContratSaisieVisuel>();
                this.radicauxStandard = new Dictionary<string, Guid>();

                if (br.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listPlanComptableContratStandard))
                {
                    // Transformer les parametres metiers de l'analytique en parametre UI.
                    br.Merge(TransformerAnalytiqueMetierVersUI(listPlanComptableContratStandard));

                    if (br.IsSuccess)
                    {
                        foreach (CompteContratSaisieVisuel compte in listPlanComptableContratStandard)
                        {
                            this.ListeCompleteRadicaux.Add(compte);
                            // Add throws if a standard code repeats in the loaded list.
                            this.RadicauxStandard.Add(compte.Code, compte.Id);
                        }
                    }
                }

                if (br.IsSuccess)
                {
                    EntityCollection<CompteContratSaisieVisuel> listCompleteCompte = this.CurrentEntities;
                    CompteContratRulesVisuel.ChargerRadicauxDansPlanComptableContratEtalon(this.RadicauxStandard, this.ListeCompleteRadicaux, listCompleteCompte, this.CurrentItems, out brCompteContratStandard);
                    br.Merge(brCompteContratStandard);
                }
            }

            this.CheckBusinessResult(br);
        }

        /// <summary>
        /// Méthode qui Charge la liste des comptes en mode standard
        /// </summary>
        private void ChargerPlanComptableContratStandard()
        {
            // Comptes standards 
            BusinessResult brCompteStandard;
            // A null or empty list is not an error: the grid stays empty and only the errors are
            // raised.
            List<CompteContratSaisieVisuel> listPlanComptableContratStandard = CompteContratAdaptateur.ChargerListeRadicalContratStandard(this, out this.dictionnaireComptesStandards, out brCompteStandard);
            if (brCompteStandard.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listPlanComptableContratStandard))
            {
                // Transformer les parametres metiers de l'analytique en parametre UI
                brCompteStandard.Merge(TransformerAnalytiqueMetierVersUI(listPlanComptableContratStandard));
                if (brCompteStandard.IsSuccess)
                {
                    this.CurrentEntities.AddRange(listPlanComptableContratStandard);
                }
            }

            this.CheckBusinessResult(brCompteStandard);
        }

        #endregion

        #endregion
    }
}

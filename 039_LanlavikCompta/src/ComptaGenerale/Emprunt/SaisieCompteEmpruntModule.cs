/*
 * Backs an editable grid of loan accounts (CompteEmpruntSaisieVisuel rows) in one of three modes
 * held in Mode: Lanlavik, Etalon or Dossier. Initialisation sets Mode and runs the load; the load
 * handler fills the rows and the radical structures for that mode, then sorts the view and selects
 * the first row. The radical structures are ListeRadical plus three code-to-Id dictionaries, one
 * per level, and every add, delete and re-link keeps them in step with the rows. Preview handlers
 * check additions and deletions first, and the append command decides whether a new row is a root
 * or a child. Saving maps analytic UI settings back, writes the added, deleted and modified rows
 * in that order, raises Saved, and re-sorts afterwards when rows were added or deleted. Load
 * errors in Dossier mode are held in _brEnAttente until Initialisation returns them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.ExternalContracts
    ;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;


namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// The module is built in item save mode, and its constructor wires every event handler the
    /// class relies on.
    /// </summary>
    public class SaisieCompteEmpruntModule : UIListModule<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel, SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView>
    {

        /// <summary>
        /// Starts true and can only drop to false through the EstModificationPossible setter, so
        /// once cleared the grid stays read-only for the life of the instance. The getter tests "==
        /// true", so a null value would also mean not editable.
        /// </summary>
        private bool? _estModificationPossible = true;

        /// <summary>
        /// Reset at the start of each save and set when any row is added or deleted;
        /// Manager_AfterSaveExecuted reads it to decide whether the view needs sorting again.
        /// </summary>
        private bool _triNecessaire = false;

        /// <summary>
        /// Created on first access by InstanceParametrageStandard and reused after that.
        /// </summary>
        private SaisieCompteEmpruntForm _instanceParametrageStandard = null;

        /// <summary>
        /// Filled as an out argument by ChargerListeRadicalEmpruntStandard in each loader and read
        /// by LibelleCompteStandard. In Dossier mode it is only filled when the first radical list
        /// loaded without error, so it can stay null.
        /// </summary>
        private Dictionary<string, string> _dictionnaireComptesStandards;


        /// <summary>
        ///  Le radical quand il y en a un est situé tout en haut de la liste
        /// </summary>
        private EntityCollection<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel> _listeRadical;

        /// <summary>
        ///  Dictionnaire des radicaux sur les comptes dossier
        /// </summary>
        private Dictionary<string, Guid> _radicauxDossier;

        /// <summary>
        ///  Dictionnaire des radicaux sur les comptes étalon
        /// </summary>
        private Dictionary<string, Guid> _radicauxEtalon;

        /// <summary>
        ///  Dictionnaire des radicaux sur les comptes standard
        /// </summary>
        private Dictionary<string, Guid> _radicauxStandards;


        /// <summary>
        /// While this state is active, NewItem_ApresRemplissageDuCompteCapital skips the call to
        /// VerifierRecopiePossible.
        /// </summary>
        public static readonly State EnRecopie = new State("EnRecopie");

        /// <summary>
        /// When true, rows appended in Dossier mode are created as roots (Racine) rather than
        /// children. TraitementAvantAjout clears it on every added row, and a refused addition
        /// clears it too, so the flag lasts for one creation only.
        /// </summary>
        private bool _modeCreationRadical = false;

        /// <summary>
        /// Holds violations from ChargerPlanComptableEmpruntDossier so that Initialisation can
        /// merge them into its out result. It is only cleared once its violations have been passed
        /// on.
        /// </summary>
        private BusinessResult _brEnAttente;

        /// <summary>
        /// Lazily creates one form per module and returns that same instance on every later read.
        /// </summary>
        public SaisieCompteEmpruntForm InstanceParametrageStandard
        {
            get
            {
                if (this._instanceParametrageStandard == null)
                {
                    _instanceParametrageStandard = new SaisieCompteEmpruntForm();
                }

                return _instanceParametrageStandard;
            }
        }

        private ExerciceDataProvider ExerciceDataProvider
        {
            get { return this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        /// <summary>
        /// Grid rights follow EstModificationPossible: Update when editable, ReadOnly otherwise.
        /// </summary>
        [DependOn("EstModificationPossible")]
        public RightType AccessibiliteGrille
        {
            get { return EstModificationPossible ? RightType.Update : RightType.ReadOnly; }
        }

        /// <summary>
        /// The navigator is collapsed whenever editing is not possible.
        /// </summary>
        [DependOn("EstModificationPossible")]
        public Visibility VisibiliteNavigateur
        {
            get { return EstModificationPossible ? Visibility.Visible : Visibility.Collapsed; }
        }


        [DependOn("Mode")]
        public bool EstModificationPossible
        {
            // Lanlavik mode is never editable and Etalon mode always is, while the flag still
            // holds. Dossier mode is editable only if the default exercise loads, is not null, and
            // is neither closed nor archived. Any other case, or a cleared flag, gives false. In
            // Dossier mode each read reloads the exercise through ExerciceDataProvider.
            get
            {
                /// Changer ces conditions afin de pouvoir modifier (ou non) le plan comptable emprunt Dossier, Etalon ou Standard.
                /// 
                if (_estModificationPossible == true)
                {
                    switch (Mode)
                    {
                        case EnumProvenance.Lanlavik:
                            return false;
                        case EnumProvenance.Etalon:
                            return true;
                        case EnumProvenance.Dossier:
                            BusinessResult<Exercice> brExercice =
                                ExerciceDataProvider.ChargerExercice(
                                    InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                                    InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).
                                        IdentifiantExerciceParDefaut);
                            return CheckBusinessResult(brExercice) && brExercice.Value != null && !ExerciceRules.EstExerciceClosOuArchive(brExercice.Value);
                    }
                }
                return false;
            }
            // Only a true-to-false change is kept. Assigning true never turns editing back on, so
            // a failed Dossier load can lock the grid for good.
            set
            {
                if (_estModificationPossible == true && value == false)
                {
                    _estModificationPossible = value;
                }
            }
        }

        public Dictionary<string, string> DictionnaireComptesStandards
        {
            get
            {
                return _dictionnaireComptesStandards;
            }
        }

        /// <summary>
        /// Gives rules and adapters direct access to the backing entity collection of the grid.
        /// </summary>
        public EntityCollection<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel> Entities
        {
            get { return this.CurrentEntities; }
        }

        /// <summary>
        /// Must be set before the load runs, as Initialisation does. It selects the loader, the
        /// dictionary that receives new roots at save time, and the default level of appended rows.
        /// </summary>
        public EnumProvenance Mode { get; set; }

        /// <summary>
        ///  Le radical (si il existe) est situé tout en haut de la liste des <see cref="CurrentEntities"/> 
        /// </summary>
        public EntityCollection<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel> ListeRadical
        {
            get
            {
                return this._listeRadical;
            }
        }

        /// <summary>
        ///  Dictionnaire des radicaux sur les comptes dossier
        /// </summary>
        public Dictionary<string, Guid> RadicauxDossier
        {
            get
            {
                return _radicauxDossier;
            }
        }

        /// <summary>
        ///  Dictionnaire des radicaux sur les comptes étalon
        /// </summary>
        public Dictionary<string, Guid> RadicauxEtalon
        {
            get
            {
                return _radicauxEtalon;
            }
        }

        /// <summary>
        ///  Dictionnaire des radicaux sur les comptes standard
        /// </summary>
        public Dictionary<string, Guid> RadicauxStandards
        {
            get
            {
                return _radicauxStandards;
            }
        }

        /// <summary>
        /// Read when a row is appended or previewed, and when default values are set, to pick
        /// Racine instead of CompteFils in Dossier mode.
        /// </summary>
        public bool ModeCreationRadical
        {
            get { return _modeCreationRadical; }
            set { _modeCreationRadical = value; }
        }

        /// <summary>
        ///  Le dataprovider des comptes générales
        /// </summary>
        public CompteDataProvider CompteDataProvider
        {
            get { return this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
        }

        /// <summary>
        /// Visible only when the loan preference manager, its entity and its GestionAss flag are
        /// all present and true; a missing instance or entity collapses the column.
        /// InitialiserEvenements allocates the manager in the constructor when it is missing.
        /// </summary>
        public Visibility VisibiliteColonneAssurance
        {
            get
            {
                if (Preference.ManagerPreferenceEmprunt.Instance != null && Preference.ManagerPreferenceEmprunt.Instance.EntitePreference != null)
                {
                    if (Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.GestionAss == true)
                    {
                        return Visibility.Visible;
                    }
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Same rule as the insurance column, driven by GestionFrais.
        /// </summary>
        public Visibility VisibiliteColonneAutresFrais
        {
            get
            {
                if (Preference.ManagerPreferenceEmprunt.Instance != null && Preference.ManagerPreferenceEmprunt.Instance.EntitePreference != null)
                {
                    if (Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.GestionFrais == true)
                    {
                        return Visibility.Visible;
                    }
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Standard setup is offered in every mode except Lanlavik.
        /// </summary>
        [DependOn("Mode")]
        public Visibility VisibiliteParametrageStandard
        {
            get { return Mode != EnumProvenance.Lanlavik ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// Same rule as VisibiliteParametrageStandard: hidden only in Lanlavik mode.
        /// </summary>
        [DependOn("Mode")]
        public Visibility VisibiliteAffecterCellulePrecedenteCommand
        {
            get { return Mode == EnumProvenance.Lanlavik ? Visibility.Collapsed : Visibility.Visible; }
        }


        /// <summary>
        /// Evenement relevé dans le module afin de notifier la mise a jour du plan comptable dossier
        /// </summary>
        public event EventHandler Saved;

        /// <summary>
        /// Every handler is attached here once per instance. The shared view instance's
        /// SetDefaultValues is also subscribed, so new rows get defaults computed from this
        /// module's Mode and ModeCreationRadical.
        /// </summary>
        public SaisieCompteEmpruntModule()
            : base(UIListModuleOptions.ItemSaveMode)
        {

            InitialiserEvenements();
            SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView.CompteEmpruntSaisieVisuelViewInstance.SetDefaultValues +=
                this.CompteEmpruntSaisieVisuelViewInstance_SetDefaultValues;

        }


        /// <summary>
        /// Fonction appelée depuis le point de menu Plan Comptable Dossier et depuis les ActionGrille des blocs du plan dossier (compte/auxiliaire... : numétalon)
        /// </summary>
        /// <param name="mode">
        /// mode qui indique la provenance de l'appel 
        ///     _Dossier : point de menu Plan Comptable Dossier
        ///     _Etalon  : ActionGrille (dans ce cas il faut activer le checkEtalon)
        /// </param>
        public void Initialisation(EnumProvenance mode, out BusinessResult br)
        {
            // The out result starts empty, so a clean load returns a result with no violations.
            br = new BusinessResult();
            // Mode is set before the load so that Manager_LoadExecuted picks the matching loader.
            Mode = mode;
            Manager.LoadExecutedDefault(this);
            // Violations parked during the load are passed back through br and then dropped, so
            // they are reported only once.
            if (this._brEnAttente != null)
            {
                if (this._brEnAttente.HasViolations())
                {
                    br.Merge(this._brEnAttente);
                    this._brEnAttente = null;
                }
            }
        }

        /// <summary>
        /// Throws if there is no current item; the check itself is delegated to the row's
        /// VerifierPresenceCode.
        /// </summary>
        public bool VerifierRecopiePossible()
        {
            return CurrentItems.CurrentItem.VerifierPresenceCode();
        }



        /// <summary>
        /// Static so it can be called with any module. It sorts the current view using the three
        /// radical dictionaries and is called after each load and after any save that added or
        /// deleted rows.
        /// </summary>
        public static void TrierPlanComptable(SaisieCompteEmpruntModule module)
        {
            CompteEmpruntRulesVisuel.TrierVuePlanComptable(module.CurrentItems, module.RadicauxDossier,
                                                           module.RadicauxEtalon, module.RadicauxStandards);
        }

        /// <summary>
        /// Returns null when the standard dictionary has not been loaded or does not hold the
        /// number. Once the dictionary exists, a null number makes Dictionary.TryGetValue throw
        /// ArgumentNullException.
        /// </summary>
        public string LibelleCompteStandard(string numeroCompte)
        {
            if (DictionnaireComptesStandards == null) return null;
            string libelle = null;

            if (DictionnaireComptesStandards.TryGetValue(numeroCompte, out libelle))
                return libelle;
            return null;
        }

        /// <summary>
        /// Looks the account up in the current dossier for the default exercise. It returns null
        /// for an empty number, a failed or empty load, or an empty label.
        /// </summary>
        public string ObtenirLibelleDepuisNumeroCompteDossier(string numeroCompte)
        {
            if (string.IsNullOrEmpty(numeroCompte)) return null;
            BusinessResult<Compte> br =
                CompteDataProvider.ChargerCompteParNumero(
                    InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                    InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id,
                                                                    numeroCompte);
            if (CheckBusinessResult(br) && br.Value != null)
            {
                if (EnumerableHelper.IsNullOrEmpty<char>(br.Value.CompteInfosExercice.Libelle) == false)
                {
                    return br.Value.CompteInfosExercice.Libelle;
                }
            }
            return null;
        }


        /// <summary>
        /// Unlike the dossier lookup, this returns string.Empty rather than null when the number is
        /// empty or the etalon account is not found. The dossier's account number size is cast to
        /// int for the lookup.
        /// </summary>
        public string ObtenirLibelleDepuisNumeroCompteEtalon(string numeroCompte)
        {
            if (EnumerableHelper.IsNullOrEmpty<char>(numeroCompte) == false)
            {
                BusinessResult<CompteEtalon> br =
                    CompteDataProvider.ChargerCompteEtalon(
                        InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                        numeroCompte, false, (int)InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                if (CheckBusinessResult(br) && br.Value != null)
                {
                    return br.Value.Libelle;
                }
            }

            return string.Empty;
        }


        /// <summary>
        /// When the first number is empty, the result is the second number followed by its dossier
        /// label, for example "4010" and label "Loan" give "4010 : Loan". A missing label gives
        /// "4010 : ". Otherwise only the label of the first number is returned, with no number in
        /// front.
        /// </summary>
        public string ObtenirLibelleDepuisNumeroCompte(string numeroCompte1, string numeroCompte2)
        {
            if (string.IsNullOrEmpty(numeroCompte1))
            {
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} : {1}", numeroCompte2,
                                     ObtenirLibelleDepuisNumeroCompteDossier(numeroCompte2));
            }
            return ObtenirLibelleDepuisNumeroCompteDossier(numeroCompte1);
        }


        /// <summary>
        /// Writes added, deleted and modified rows in that order, merging every result into br.
        /// Radical collections are updated as roots are added or deleted. Any violation fails the
        /// save and is shown through ThrowBusinessResult.
        /// </summary>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult br = new BusinessResult();
            BusinessResult brTemp;
            bool radicalAjoute = false;
            _triNecessaire = false;

            // Maps the UI analytic assignment of each changed row back into its business field,
            // using the row Id. A row whose entity has no UI assignment gets a null analytic
            // value.
            foreach (var item in CurrentItems.Where(i => i.IsModified || i.IsAdded))
            {
                item.Entity.AnalytiqueCompteEmprunt = item.Entity.ParamSaisieAffectationUI == null ? null : ParamSaisieAffectationUITransformation.Transformer(item.ParamSaisieAffectationUI.Entity, item.Id);
            }

            CompteEmpruntDataProvider.
                InvaliderCache();

            #region Gestions ajout

            // br accumulates across the loop, so once one addition has merged a violation, none of
            // the later added rows is saved.
            foreach (SaisieCompteEmprunt.CompteEmpruntSaisieVisuel che in AddedEntities)
            {
                // Either links a child (or any row in Etalon mode) to its nearest radical, or
                // replaces an existing row that has the same code.
                TraitementAvantAjout(che, out brTemp);

                br.Merge(brTemp);

                if (br.HasViolations() == false)
                {
                    SaisieCompteEmprunt.CompteEmpruntSaisieVisuel info =
                        CompteEmpruntAdaptateur.EnregistrerCompteEmpruntGlobal(che, this, out brTemp);
                    _triNecessaire = true;                    
                    // A new root goes into the dictionary of the current Mode, not of its own
                    // NiveauCompte. Dictionary.Add throws ArgumentException if that code is
                    // already a key.
                    if (info.Niveau == EnumNiveauCompte.Racine)
                    {                        
                        radicalAjoute = true;
                        this.ListeRadical.Add(info);
                        switch (Mode)
                        {
                            case EnumProvenance.Lanlavik:
                                this.RadicauxStandards.Add(info.Code, info.Id);
                                break;

                            case EnumProvenance.Etalon:
                                this.RadicauxEtalon.Add(info.Code, info.Id);
                                break;

                            case EnumProvenance.Dossier:
                                this.RadicauxDossier.Add(info.Code, info.Id);
                                break;
                        }
                    }
                    br.Merge(brTemp);
                    if (!br.HasViolations())
                    {
                        // Raised once for each added row that saves with no violation so far.
                        // Deletions and modifications do not raise it.
                        if (Saved != null)
                        {
                            Saved(this, new EventArgs());
                        }
                    }

                }

            }

            #endregion

            #region Gestions suppression

            // The sort flag is set even when the delete fails, but the visual cleanup of radicals
            // runs only when the delete itself reported no violation.
            foreach (SaisieCompteEmprunt.CompteEmpruntSaisieVisuel che in DeletedEntities)
            {
                CompteEmpruntAdaptateur.SupprimerCompteEmpruntGlobal(che, out brTemp);
                _triNecessaire = true;

                if (!brTemp.HasViolations())
                {
                    TraitementsVisuelsPourSuppressionCompteEmprunt(che, out brTemp);
                }
                br.Merge(brTemp);

            }

            #endregion

            #region Gestions modification

            // Modifications are only re-saved. They do not touch the radical collections and do
            // not ask for a sort.
            foreach (SaisieCompteEmprunt.CompteEmpruntSaisieVisuel che in ModifiedEntities)
            {
                CompteEmpruntAdaptateur.EnregistrerCompteEmpruntGlobal(che, this, out brTemp);
                br.Merge(brTemp);

            }

            #endregion

            // Marks the save as failed and shows the merged violations.
            if (br.HasViolations())
            {
                e.Success = false;
                base.ThrowBusinessResult(br);

            }

            // After a root is added, the radical links of the other rows are worked out again; the
            // current item is left out. br is replaced by the result of this call.
            if (_triNecessaire)
            {
                if (radicalAjoute)
                {
                    CompteEmpruntRulesVisuel.MettreAjourRadicauxAssociesPlanComptableSaufCompteEnCours(CurrentItems, CurrentItems.CurrentItem,
                                                                                                       RadicauxDossier, RadicauxEtalon,
                                                                                                       RadicauxStandards, ListeRadical,
                                                                                                       this, out br);
                    if (BusinessResultHelperCompta.HasViolations(br))
                    {
                        base.ThrowBusinessResult(br);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the save finishes, and re-sorts only when the last save added or deleted
        /// rows.
        /// </summary>
        void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (_triNecessaire)
            {
                TrierPlanComptable(this);
            }
        }


        void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // Each mode has its own loader: Lanlavik loads standard radicals, Etalon loads etalon
            // radicals with standard ones as parents, and Dossier loads the dossier plan with its
            // radicals.
            switch (Mode)
            {
                case EnumProvenance.Lanlavik:
                    ChargerPlanComptableEmpruntStandard();
                    break;
                case EnumProvenance.Etalon:
                    ChargerPlanComptableEmpruntEtalon();
                    break;
                case EnumProvenance.Dossier:
                    ChargerPlanComptableEmpruntDossier();
                    break;
            }

            // Sorting runs even when the loader failed, using whatever radical collections exist
            // at that point.
            TrierPlanComptable(this);

            // Moving to the first row is skipped for an empty list.
            if (CurrentItems.Count > 0)
            {
                CurrentItems.MoveCurrentToFirst();
            }

        }

        /// <summary>
        /// Plain additions and insertions go through the same permission check.
        /// </summary>
        void CurrentItemsProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView> e)
        {
            PrevenirAjoutCompteEmprunt(e);
        }

        void CurrentItemsProperty_PreviewInsertItem(object sender, PreviewInsertItemEventArgs<SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView> e)
        {
            PrevenirAjoutCompteEmprunt(e);
        }

        void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView> e)
        {
            // Stays null if DeleteItems is empty, so the helper check below is used rather than an
            // instance call.
            BusinessResult brBR = null;

            // Skipped while the current row is still being added, so dropping an unsaved new row
            // is not checked against the mode rules.
            if (CurrentItems.CurrentItem.IsAdding == false)
            {
                foreach (SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView cvt in e.DeleteItems)
                {
                    // Stops at the first row whose deletion is refused for this Mode. That result
                    // is then shown and the event is marked handled.
                    CompteEmpruntRulesVisuel.AutoriserSuppressionCompteEmpruntVisuelSelonMode(cvt.Entity, Mode, out brBR);

                    if (brBR.HasViolations())
                    {
                        break;
                    }
                }


                if (BusinessResultHelperCompta.HasViolations(brBR))
                {
                    base.ThrowBusinessResult(brBR);
                    e.Handled = true;
                }
            }
        }

        void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Only the append command is intercepted; other commands pass through untouched.
            if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView item;
                // A positive position inserts at that index, for example current index 3 gives a
                // new row at index 3. Index 0 or no selection appends through Add.
                if (CurrentItems.CurrentPosition > 0)
                {
                    item = CurrentItems.Insert(CurrentItems.CurrentPosition);
                }
                else
                {
                    item = CurrentItems.Add();
                }

                if (item != null)
                {
                    // Uses the same level rule as PrevenirAjoutCompteEmprunt: roots in radical
                    // creation mode and in Etalon and Lanlavik modes.
                    if (ModeCreationRadical == true || Mode == EnumProvenance.Etalon || Mode == EnumProvenance.Lanlavik)
                    {
                        item.Entity.Niveau = EnumNiveauCompte.Racine;
                    }

                    // In Lanlavik mode the new row is also tagged with the Lanlavik origin, which
                    // puts it in RadicauxStandards when it is loaded again.
                    if (Mode == EnumProvenance.Lanlavik)
                    {
                        item.Entity.NiveauCompte = EnumProvenance.Lanlavik;
                    }
                }
            }
        }

        /// <summary>
        /// Raised by a row once its capital account is filled. The check is skipped while EnRecopie
        /// is active.
        /// </summary>
        private void NewItem_ApresRemplissageDuCompteCapital(object sender, EventArgs e)
        {
            if (!States.IsActive(EnRecopie)) VerifierRecopiePossible();
        }

        /// <summary>
        /// Defaults need the first open exercise of the current dossier and its analytic axes. If
        /// either cannot be loaded, or no open exercise exists, the new entity gets no defaults.
        /// </summary>
        private void CompteEmpruntSaisieVisuelViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel, SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView> e)
        {
            Guid dossierCourant = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;

            ExerciceDataProvider exerciceDataProvider =
                InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            BusinessResult<Exercice> brExercice =
                exerciceDataProvider.ChargerPremierExerciceOuvert(dossierCourant);
            if (CheckBusinessResult(brExercice) && brExercice.Value != null)
            {
                AxeDataProvider axeProvider = this.InstanceFor<AxeDataProvider>(AxeDataProvider.Description);
                var brAxes = axeProvider.ChargerListeAxe(null, dossierCourant, brExercice.Value.Id);
                if (CheckBusinessResult(brAxes))
                {
                    CompteEmpruntRulesVisuel.SetValeursParDefautNouveauCompteEmprunt(e.NewEntity, Mode, ModeCreationRadical, dossierCourant, brExercice.Value.Id, brAxes.Value);
                }
            }


        }

        /// <summary>
        /// Loads the dossier rows, then the radicals from the etalon or dossier plan, then the
        /// standard radicals. It indexes the radicals by level, maps analytic data for rows and
        /// radicals, and merges the radicals into the view. Failures are parked in _brEnAttente
        /// instead of being shown here.
        /// </summary>
        private void ChargerPlanComptableEmpruntDossier()
        {
            BusinessResult brTemp;
            List<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel> liste =
                CompteEmpruntAdaptateur.ChargerListeCompteEmprunt(this, out brTemp);

            if (brTemp.IsSuccess)
            {
                // The radical collections are rebuilt from scratch only when the row load
                // succeeded. Otherwise ListeRadical keeps its previous value, which is null on a
                // first load.
                this._listeRadical = new EntityCollection<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel>();

                this._radicauxEtalon = new Dictionary<string, Guid>();
                this._radicauxDossier = new Dictionary<string, Guid>();
                this._radicauxStandards = new Dictionary<string, Guid>();

                BusinessResult brRadical;
                List<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel> listeRadical;
                // Radicals come from the etalon plan only when both etalon flags of the current
                // dossier are active; otherwise they come from the dossier plan.
                if (InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEtalonCompteActifPres
                    && InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEtalonEmpruntContratPresActif)
                {
                    listeRadical = CompteEmpruntAdaptateur.ChargerListeRadicalEmpruntEtalon(this, out brRadical);
                }
                else
                {
                    listeRadical = CompteEmpruntAdaptateur.ChargerListeRadicalEmpruntDossier(this, out brRadical);
                }

                brTemp.Merge(brRadical);

                // Standard radicals are appended after the etalon or dossier ones, so ListeRadical
                // lists those first and the standard ones last.
                if (brTemp.IsSuccess && listeRadical != null)
                {
                    List<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel> listeStandard =
                        CompteEmpruntAdaptateur.ChargerListeRadicalEmpruntStandard(this,
                            out _dictionnaireComptesStandards, out brRadical);
                    brTemp.Merge(brRadical);
                    if (brTemp.IsSuccess && EnumerableHelper.IsNullOrEmpty(listeStandard) == false)
                    {
                        listeRadical.AddRange(listeStandard);
                    }
                }

                if (brTemp.IsSuccess && EnumerableHelper.IsNullOrEmpty(listeRadical) == false)
                {
                    this._listeRadical.AddRange(listeRadical);

                    // Each radical goes into the dictionary of its own NiveauCompte. Two radicals
                    // of the same level with the same code would make Dictionary.Add throw.
                    foreach (SaisieCompteEmprunt.CompteEmpruntSaisieVisuel vue in this._listeRadical)
                    {
                        switch (vue.NiveauCompte)
                        {
                            case EnumProvenance.Lanlavik:
                                this.RadicauxStandards.Add(vue.Code, vue.Id);
                                break;

                            case EnumProvenance.Etalon:
                                this.RadicauxEtalon.Add(vue.Code, vue.Id);
                                break;

                            case EnumProvenance.Dossier:
                                this.RadicauxDossier.Add(vue.Code, vue.Id);
                                break;
                        }
                    }
                }
            }

            // The else branch covers a failed load, a null row list and a missing ListeRadical. In
            // each case the result is parked and the module becomes read-only.
            if (brTemp.IsSuccess && liste != null && this.ListeRadical != null)
            {
                // Rows and radicals are mapped together, so radicals also get their UI analytic
                // settings.
                brTemp.Merge(TransformerAnalytiqueMetierVersUI(liste.Concat(this.ListeRadical)));

                if (brTemp.IsSuccess)
                {
                    // The collection is cleared first, so a reload replaces the rows instead of
                    // adding them a second time.
                    CurrentEntities.Clear();
                    CurrentEntities.AddRange(liste);

                    ListView<SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView> vueCurrentList = CurrentItems;
                    EntityCollection<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel> vueCurrentEntities = CurrentEntities;

                    CompteEmpruntRulesVisuel.ChargerRadicauxDansPlanComptableEmpruntDossier(RadicauxDossier,
                                                                                            RadicauxEtalon,
                                                                                            RadicauxStandards,
                                                                                            ListeRadical,
                                                                                            vueCurrentEntities,
                                                                                            vueCurrentList, out brTemp);
                    // Violations from merging radicals are parked but, unlike a load failure, they
                    // leave editing allowed.
                    if (brTemp.HasViolations())
                    {
                        _brEnAttente = brTemp;
                    }
                }
            }
            else
            {
                _brEnAttente = brTemp;
                this.EstModificationPossible = false;
            }
        }





        /// <summary>
        /// In Etalon mode the editable rows are the etalon radicals, and the standard radicals act
        /// as their parents. RadicauxDossier and RadicauxEtalon are created empty here. Errors are
        /// shown right away through CheckBusinessResult instead of being parked.
        /// </summary>
        private void ChargerPlanComptableEmpruntEtalon()
        {
            BusinessResult br = new BusinessResult();
            BusinessResult brChargerListeRadicalStandard;

            List<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel> liste =
    CompteEmpruntAdaptateur.ChargerListeRadicalEmpruntEtalon(this, out brChargerListeRadicalStandard);

            br.Merge(brChargerListeRadicalStandard);
            // Rows are only added when mapping their analytic data succeeded.
            if (br.IsSuccess && EnumerableHelper.IsNullOrEmpty<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel>(liste) == false)
            {
                br.Merge(TransformerAnalytiqueMetierVersUI(liste));

                if (br.IsSuccess)
                {
                    this.CurrentEntities.AddRange(liste);
                }
            }

            if (br.IsSuccess)
            {
                List<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel> listeRadical =
                    CompteEmpruntAdaptateur.ChargerListeRadicalEmpruntStandard(this, out _dictionnaireComptesStandards, out brChargerListeRadicalStandard);


                br.Merge(brChargerListeRadicalStandard);

                // These collections are only recreated when the etalon load succeeded; otherwise
                // they keep their previous values.
                _listeRadical = new EntityCollection<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel>();
                _radicauxDossier = new Dictionary<string, Guid>();
                _radicauxEtalon = new Dictionary<string, Guid>();
                _radicauxStandards = new Dictionary<string, Guid>();


                if (br.IsSuccess && EnumerableHelper.IsNullOrEmpty<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel>(listeRadical) == false)
                {

                    br.Merge(TransformerAnalytiqueMetierVersUI(listeRadical));

                    if (br.IsSuccess)
                    {
                        foreach (SaisieCompteEmprunt.CompteEmpruntSaisieVisuel vue in listeRadical)
                        {
                            ListeRadical.Add(vue);
                            // Every standard radical goes into RadicauxStandards regardless of its
                            // NiveauCompte.
                            RadicauxStandards.Add(vue.Code, vue.Id);
                        }
                    }
                }
            }

            if (br.IsSuccess)
            {
                ListView<SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView> vueCurrentList = this.CurrentItems;
                EntityCollection<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel> vueCurrentEntities = this.CurrentEntities;

                // Links the loaded etalon rows to the standard radicals in the view.
                CompteEmpruntRulesVisuel.ChargerRadicauxDansPlanComptableEmpruntEtalon(RadicauxStandards, ListeRadical,
                                                                                            vueCurrentEntities,
                                                                                            vueCurrentList, out brChargerListeRadicalStandard);

                br.Merge(brChargerListeRadicalStandard);
            }

            CheckBusinessResult(br);


        }

        /// <summary>
        /// Runs only when the grid is empty, so a second load on the same module neither reloads
        /// nor duplicates rows. The radical collections are not built here.
        /// </summary>
        private void ChargerPlanComptableEmpruntStandard()
        {

            if (EnumerableHelper.IsNullOrEmpty<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel>(CurrentEntities))
            {
                BusinessResult br;

                List<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel> liste =
                    CompteEmpruntAdaptateur.ChargerListeRadicalEmpruntStandard(this,
                                                                               out this._dictionnaireComptesStandards, out br);

                if (br.IsSuccess && EnumerableHelper.IsNullOrEmpty<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel>(liste) == false)
                {

                    br.Merge(TransformerAnalytiqueMetierVersUI(liste));

                    if (br.IsSuccess)
                    {

                        this.CurrentEntities.AddRange(liste);
                    }
                }

                CheckBusinessResult(br);
            }


        }

        /// <summary>
        /// Turns the business analytic data of each given row into its ParamSaisieAffectationUI;
        /// this is the reverse of the first step of Manager_SaveExecuted. It needs the first open
        /// exercise and its axes. When no open exercise exists or the axis list is empty, the
        /// result is returned unchanged and no row is mapped.
        /// </summary>
        private BusinessResult TransformerAnalytiqueMetierVersUI(IEnumerable<SaisieCompteEmprunt.CompteEmpruntSaisieVisuel> listeCptempruntVisuel)
        {
            Guid dossierCourant = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;

            BusinessResult br = new BusinessResult();
            var brExercice =
                  InstanceFor<ExerciceDataProvider>(
                      ExerciceDataProvider.Description).
                      ChargerPremierExerciceOuvert(dossierCourant);

            br.Merge(brExercice);

            if (br.IsSuccess && brExercice.Value != null)
            {

                var brAxe = InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(null, dossierCourant, brExercice.Value.Id);

                br.Merge(brAxe);

                if (br.IsSuccess && EnumerableHelper.IsNullOrEmpty(brAxe.Value) == false)
                {
                    // Rows without analytic data keep their current UI setting.
                    foreach (var cptemprunt in listeCptempruntVisuel.Where(c => c.AnalytiqueCompteEmprunt != null))
                    {
                        cptemprunt.ParamSaisieAffectationUI =
                           ParamSaisieAffectationUITransformation.Transformer(dossierCourant, brExercice.Value.Id, cptemprunt.Id, cptemprunt.AnalytiqueCompteEmprunt, brAxe.Value);

                    }
                }

            }

            return br;
        }

        /// <summary>
        /// Also subscribes the new row to ApresRemplissageDuCompteCapital, so recopy checks run as
        /// its capital account is filled.
        /// </summary>
        private void PrevenirAjoutCompteEmprunt(ListPreviewAddItemEventArgsBase<SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView> e)
        {
            BusinessResult brBR = null;

            e.NewItem.ApresRemplissageDuCompteCapital += NewItem_ApresRemplissageDuCompteCapital;

            EnumNiveauCompte niveau;

            // In Dossier mode a new row is a child unless radical creation mode is on; in Etalon
            // and Lanlavik modes it is always a root.
            if (ModeCreationRadical || Mode == EnumProvenance.Etalon || Mode == EnumProvenance.Lanlavik)
            {
                niveau = EnumNiveauCompte.Racine;
            }
            else
            {
                niveau = EnumNiveauCompte.CompteFils;
            }


            // Mode is passed twice, as the call's fourth and fifth arguments.
            CompteEmpruntRulesVisuel.AutoriserAjoutCompteEmpruntVisuelSelonMode(e.NewItem.Entity, Mode, Mode, niveau, this, out brBR);

            // A refused addition shows its violations on the new row, marks the event handled and
            // ends radical creation mode.
            if (brBR.HasViolations())
            {
                e.NewItem.ThrowBusinessResult(brBR);
                e.Handled = true;
                ModeCreationRadical = false;
            }
        }

        /// <summary>
        /// Runs for each added row before it is saved.
        /// </summary>
        private void TraitementAvantAjout(SaisieCompteEmprunt.CompteEmpruntSaisieVisuel compteEmpruntVisuel, out BusinessResult br)
        {
            br = new BusinessResult();
            SaisieCompteEmpruntModule module = this;
            // ModeCreationRadical is cleared on every added row, so radical creation lasts for one
            // save only.
            module.ModeCreationRadical = false;
            if (compteEmpruntVisuel.Niveau == EnumNiveauCompte.CompteFils || module.Mode == EnumProvenance.Etalon)
            {
                // Children, and every row in Etalon mode, are attached to their nearest radical
                // through the rules class.
                CompteEmpruntRulesVisuel.AjouterRadicalPlusProche(compteEmpruntVisuel, module.RadicauxDossier, module.RadicauxEtalon, module.RadicauxStandards, module.ListeRadical, module.Entities, this, out br);
            }
            else
            {
                // A root in Dossier or Lanlavik mode replaces any other row with the same code.
                foreach (SaisieCompteEmprunt.CompteEmpruntSaisieVisuel item in module.Entities)
                {
                    // Code.Equals is called on the existing row, so a row with a null code would
                    // throw here.
                    if (item != compteEmpruntVisuel && item.Code.Equals(compteEmpruntVisuel.Code))
                    {
                        module.Entities.Remove(item);

                        // The radical structures are updated only when the replaced row belongs to
                        // the current mode's level. For example, in Dossier mode a new root "164"
                        // replaces a standard-level row "164" in Entities, but RadicauxStandards
                        // and ListeRadical keep the old entry.
                        if ((Mode == item.NiveauCompte))
                        {
                            switch (Mode)
                            {
                                case EnumProvenance.Lanlavik:
                                    RadicauxStandards.Remove(item.Code);
                                    break;
                                case EnumProvenance.Etalon:
                                    RadicauxEtalon.Remove(item.Code);
                                    break;
                                case EnumProvenance.Dossier:
                                    RadicauxDossier.Remove(item.Code);
                                    break;
                            }

                            ListeRadical.Remove(item);
                        }

                        // Rows that pointed to the replaced radical now point to the new row.
                        foreach (SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView vue in module.CurrentItems)
                        {
                            if (vue.LienRadical == item)
                            {
                                vue.LienRadical = compteEmpruntVisuel;
                            }
                        }

                        // Returning right after the removal stops the enumeration of the
                        // collection that was just changed, so at most one duplicate is replaced.
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Called from the constructor. It makes sure the loan preference manager exists before the
        /// column visibility properties read it, then attaches the manager and list handlers.
        /// </summary>
        private void InitialiserEvenements()
        {
            if (Preference.ManagerPreferenceEmprunt.Instance == null)
                Preference.ManagerPreferenceEmprunt.AllouerFonctions();

            Manager.LoadExecuted += Manager_LoadExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            CurrentItemsProperty.PreviewAddItem += this.CurrentItemsProperty_PreviewAddItem;
            CurrentItemsProperty.PreviewInsertItem += this.CurrentItemsProperty_PreviewInsertItem;
            CurrentItemsProperty.PreviewDeleteItems += this.CurrentItemsProperty_PreviewDeleteItems;
        }

        /// <summary>
        /// Cleans up the radical structures after a row is deleted. For a root that still had
        /// children in Dossier mode, the children are re-linked to the nearest remaining radical.
        /// </summary>
        private void TraitementsVisuelsPourSuppressionCompteEmprunt(SaisieCompteEmprunt.CompteEmpruntSaisieVisuel compteEmprunt, out BusinessResult br)
        {

            br = new BusinessResult();
            // A non-root row is detached from its radical by the rules class for the current mode.
            if (compteEmprunt.Niveau != EnumNiveauCompte.Racine)
            {
                CompteEmpruntRulesVisuel.RetirerRadicalPlusProcheSelonMode(Mode, compteEmprunt, this.RadicauxDossier,
                                                                           this.RadicauxEtalon, this.RadicauxStandards,
                                                                           ListeRadical, Entities, this, out br);

            }
            else
            {
                // In Etalon mode a deleted root is removed from RadicauxEtalon and ListeRadical
                // before the rules call, so the rules no longer see it.
                if (Mode == EnumProvenance.Etalon)
                {
                    this.RadicauxEtalon.Remove(compteEmprunt.Code);
                    ListeRadical.Remove(compteEmprunt);
                    CompteEmpruntRulesVisuel.RetirerRadicalPlusProcheSelonMode(Mode, compteEmprunt, this.RadicauxDossier,
                                                                           this.RadicauxEtalon, this.RadicauxStandards,
                                                                           ListeRadical, Entities, this, out br);
                }
                else
                {
                    // The dictionary is chosen by the root's own NiveauCompte. An Etalon-level
                    // root deleted outside Etalon mode is not removed from RadicauxEtalon.
                    switch (compteEmprunt.NiveauCompte)
                    {
                        case EnumProvenance.Lanlavik:
                            RadicauxStandards.Remove(compteEmprunt.Code);
                            break;

                        case EnumProvenance.Dossier:
                            RadicauxDossier.Remove(compteEmprunt.Code);
                            break;
                    }

                    ListeRadical.Remove(compteEmprunt);

                    if (Mode == EnumProvenance.Dossier)
                    {
                        bool fils = false;

                        // Looks for rows still linked to the deleted root, leaving out a row whose
                        // entity is the root itself.
                        foreach (SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView value in this.CurrentItems)
                        {
                            if (value.LienRadical == compteEmprunt && value.Entity != value.LienRadical) // changement d'etat, attention !
                            {
                                fils = true;
                                break;
                            }
                        }

                        if (fils)
                        {
                            // The nearest remaining radical is looked up after the deleted one was
                            // removed from ListeRadical and its dictionary, so it cannot be
                            // returned again.
                            SaisieCompteEmprunt.CompteEmpruntSaisieVisuel nouveauRadical =
                                CompteEmpruntRulesVisuel.RechercherRadicalCompteLePlusProche(compteEmprunt,
                                                                                             this.RadicauxDossier,
                                                                                             this.RadicauxEtalon,
                                                                                             this.RadicauxStandards,
                                                                                             this.ListeRadical, this,
                                                                                             out br);


                            if (br.HasViolations() == false)
                            {
                                bool refaireRadicaux = false;
                                //On met à jour les 'fils' du radical qui a été supprimé

                                foreach (SaisieCompteEmprunt.CompteEmpruntSaisieVisuelView value in this.CurrentItems)
                                {
                                    if (value.LienRadical == compteEmprunt)
                                    {
                                        value.LienRadical = nouveauRadical;
                                    }

                                    // An exact ordinal match means the new radical already has its
                                    // own row in the view. For example, new radical "16" and a row
                                    // with code "16" set the flag.
                                    if (String.Compare(value.Code, nouveauRadical.Code, StringComparison.Ordinal) == 0)
                                    {
                                        refaireRadicaux = true;

                                    }
                                }

                                // When no row carries the new radical's code, the radical itself
                                // is added to the rows so that it appears in the list.
                                if (refaireRadicaux == false)
                                {

                                    Entities.Add(nouveauRadical); // On ajoute le pseudo objet qui représente le radical seul, sinon il ne seront pas mis à jour

                                }

                            }

                        }




                    }


                }
            }



        }
    }
}

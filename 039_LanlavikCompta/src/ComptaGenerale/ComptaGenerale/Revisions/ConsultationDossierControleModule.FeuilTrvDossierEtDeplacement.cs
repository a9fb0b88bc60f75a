/*
 * Edits, adds, duplicates and reorders the worksheet branches of a control dossier shown in the
 * grid. Each operation starts from the grid's current item and turns UI entities into
 * ProgTrvPerioBranche objects through ProgTrvBrancheUITransformation. It then either opens a modal
 * form or saves through EnregistrerListeBranche, and most paths finish by reloading with
 * ActualiserDossierControle. Shared state includes _dernierPeriodeIdApplique, used as the period
 * of every branch built here, and _estBrancheInvisibleImpactee, which DonnerBrancheVoisine sets
 * and the downward move reads. Editing and moving first call ValiderEtSauvegarder, so pending grid
 * edits are stored before anything else runs.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Consultation d'un dossier de contrôle
    /// </summary>
    public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView, CriteresDossierControle, ConsultationDossierControle.CriteresDossierControleView>,
                                                           IPerioBrancheManager<DossierControleBrancheUI>,
                                                           IFournisseurUtilisateur,
                                                           IInfoBrancheConsultation,
                                                           Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.IFournisseurCommentairesCompteUI,
                                                           Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.INotificationModule,
                                                           Lanlavik.Compta.Common.Contextes.IContexteInitialiseur<ContexteInformationRevision>,
                                                           Lanlavik.Compta.ComptaGenerale.Transverses.Vues.IVueModule
    {
        #region MAJ Feuille de travail

        /// <summary>
        /// Modifier la feuille de travail d'une branche
        /// </summary>
        private void ModifierFeuilTrv()
        {
            // The selected row's view is fetched by its functional id and used for the rest of the
            // method, both for reading the worksheet and for writing back the dialog results.
            ConsultationDossierControle.DossierControleBrancheUIView dossierControleBrancheView = this.DonnerBrancheView(this.CurrentItems.CurrentItem.IdFonctionnel); // branche sélectionnée

            // If validation or saving of pending edits fails, the method does nothing more: no
            // loading and no dialog.
            if ( this.ValiderEtSauvegarder())
            {
                // Starts as an empty result so the check further down has something to test when
                // no server load happens, which is the case when the worksheet already has a
                // BrancheId.
                BusinessResult<ProgTrvPerioBrancheFeuilTrv> resultCharger = new BusinessResult<ProgTrvPerioBrancheFeuilTrv>();
                Guid dossierId = UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;
                Guid perioId = this._dernierPeriodeIdApplique;
                Guid idTech = dossierControleBrancheView.IdTechnique; // Id temporaire utilisé par le serveur pour associer correctement le feuilTrv à la branche 

                // The worksheet is only fetched from the server while it is not yet tied to a
                // stored branch (BrancheId is Guid.Empty). Otherwise the worksheet already held by
                // the view is edited.
                if (GuidHelper.IsEqual(dossierControleBrancheView.FeuilTrv.BrancheId, Guid.Empty))
                {
                    // The wait indicator is switched off in the finally block, so it does not stay
                    // on if loading throws.
                    Wait.EnableWaitStatus();
                    try
                    {
                        // A Tableur worksheet is loaded at the Tableur content level; every other
                        // sheet type is loaded at the Base level.
                        if (dossierControleBrancheView.FeuilTrv.TypeFeuille == TypeFeuilTrv.Tableur)
                        {
                            resultCharger = ChargerFeuilTrv(dossierId, perioId, idTech,
                                                                            NiveauContenuFeuilTrvDossier.Tableur);
                        }
                        else
                        {
                            resultCharger = ChargerFeuilTrv(dossierId, perioId, idTech,
                                                                            NiveauContenuFeuilTrvDossier.Base);

                        }
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }

                }

                // The dialog opens only if the load result passes the check.
                if (this.CheckBusinessResult(resultCharger))
                {
                    // It also needs either a loaded worksheet or a branch already linked. An
                    // unlinked worksheet whose load returned no value opens nothing.
                    if (resultCharger.Value != null || !GuidHelper.IsEqual(dossierControleBrancheView.FeuilTrv.BrancheId, Guid.Empty))
                    {

                        // Built from the view's UpdatedEntity so unsaved edits on the row are
                        // included. A one-element list is passed, and [0] takes its single
                        // converted branch.
                        ProgTrvPerioBranche brancheCourante = ProgTrvBrancheUITransformation.ConstruireProgTrvPerioBranche(new List<DossierControleBrancheUI> { (DossierControleBrancheUI)((Lanlavik.Windows.Data.Internal.ViewBase<DossierControleBrancheUI>)dossierControleBrancheView).UpdatedEntity } //Construit à partir de l'entité tenant compte des modifs
                                                                                                  , UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine
                                                                                                  , dossierId
                                                                                                  , perioId)[0];
                        // The worksheet just loaded from the server wins. Without one, the view's
                        // edited worksheet entity is attached so the values typed in memory reach
                        // the dialog.
                        if (resultCharger.Value != null)
                            brancheCourante.FeuilTrv = resultCharger.Value;
                        else
                            brancheCourante.FeuilTrv = (ProgTrvPerioBrancheFeuilTrv)((Lanlavik.Data.UpdatableObjectBase)dossierControleBrancheView.FeuilTrv).UpdatedEntity;// Retenir les infos saisies en mémoire

                        // Carries back from the modification dialog the code, label,
                        // EstSpecifiqueExo flag and worksheet that are written onto the row below.
                        var infosCommunesFT = new InfosCommunesFeuilTrvEtDossierControle { Key = Guid.NewGuid() };
                        // The row is updated only when the user confirms with OK; any other dialog
                        // result leaves the grid untouched.
                        if (UIFormProxy<GestionFeuilTrvDossierFormProxy>.Instance.OuvrirModalModification(brancheCourante, out infosCommunesFT) == DialogResult.OK)
                        {
                            // Code and label are captured from the branch sent to the dialog,
                            // before the row is overwritten, so a change can be detected
                            // afterwards.
                            String oldCodeBrancheEdite = brancheCourante.CodeAffichage;
                            String oldLibelleBranche = brancheCourante.Libelle;

                            // Writes the four values returned by the dialog onto the selected grid
                            // row through SetValueWithoutEdit.
                            dossierControleBrancheView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.CodeBrancheProperty, infosCommunesFT.CodeAffichage);
                            dossierControleBrancheView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.LibelleProperty, infosCommunesFT.Libelle);
                            dossierControleBrancheView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.EstSpecifiqueExoProperty, infosCommunesFT.EstSpecifiqueExo);
                            dossierControleBrancheView.SetValueWithoutEdit(ConsultationDossierControle.DossierControleBrancheUIView.FeuilTrvProperty, infosCommunesFT.FeuilTrv);



                            // Compares the captured code and label with the branch re-read through
                            // DonnerBranche after the writes. Either one differing triggers a
                            // worksheet information refresh for that branch.
                            if ((!Object.Equals(oldCodeBrancheEdite, this.DonnerBranche(brancheCourante.IdFonctionnel).CodeBranche) ||
                                !Object.Equals(oldLibelleBranche, this.DonnerBranche(brancheCourante.IdFonctionnel).Libelle)))
                            {
                                // The flag is raised before ActualiserInfoFeuilleTrv is called, so
                                // it is already set while that refresh runs; its result goes
                                // through CheckBusinessResult.
                                this.estDemandeActualisationFT = true;
                                this.CheckBusinessResult(this.ActualiserInfoFeuilleTrv(this.DonnerBrancheEntity(brancheCourante.IdFonctionnel, 1)));
                            }
                        }
                        
                    }
                }
            }
        }
        #endregion

        #region Ajout feuille de travail


        /// <summary>
        /// Asks the user how to add a worksheet. Recherche attaches an existing worksheet through a
        /// lookup, and any other mode creates a new one; cancelling the choice adds nothing.
        /// </summary>
        private void AjouterFeuilTrvDossier()
        {
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.ModeAjoutFeuilTrv modeAjout;
            if (UIFormProxy<SelectionModeAjoutFeuilTrvDossierFormProxy>.Instance.OuvrirModale(out modeAjout) == DialogResult.OK)
            {
                if (modeAjout == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.ModeAjoutFeuilTrv.Recherche)
                    this.ChercherFeuilTrvExistante();
                else
                    this.CreerFeuilTrvDossier();
            }
        }


        /// <summary>
        /// Creates a new, empty worksheet branch placed as the last child of the relevant parent,
        /// lets the user fill it in the add dialog, and reloads the dossier when the dialog returns
        /// OK.
        /// </summary>
        private void CreerFeuilTrvDossier()
        {
            DossierControleBrancheUI brancheParent = null;
            Guid? idBranchePrecedente = null;
            Guid? idFonctionnelChapitre = null;
            Guid? idPerimetre = null;

            Guid perioId = this._dernierPeriodeIdApplique;

            // The perimeter comes from the domain of the default context, not from
            // GetContext(this). With no valid result or no perimeter, the method returns before
            // any dialog opens.
            BusinessResult<Perimetre> resultatPerimetre = this.PerimetreDataProvider.DonnerPerimetreParDomaineId(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine);
            if (this.CheckBusinessResult(resultatPerimetre) && resultatPerimetre.Value != null)
                idPerimetre = resultatPerimetre.Value.Id;
            if (!idPerimetre.HasValue)
                return;

            // A selected Chapitre or Cycle is itself the parent; any other selected type, such as
            // a theme, uses its own parent branch.
            if (this.CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Chapitre
                || this.CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Cycle)
                brancheParent = (DossierControleBrancheUI)((Lanlavik.Windows.Data.Internal.ViewBase<DossierControleBrancheUI>)this.CurrentItems.CurrentItem).UpdatedEntity;
            else
                brancheParent = this.DonnerBranche(this.CurrentItems.CurrentItem.IdFonctionnelParent.Value); //Si sélection thème

            // The new branch goes after the parent's last child. When the parent has no children,
            // the predecessor stays null and the new branch is its first child.
            DossierControleBrancheUI dernierEnfant = this.DonnerDernierEnfant(brancheParent);
            //determiner le Precedent
            if (dernierEnfant != null)
                idBranchePrecedente = dernierEnfant.IdFonctionnel;

            //determiner le Chapitre
            if (brancheParent.BrancheType == ProgTrvBrancheType.Cycle)
                idFonctionnelChapitre = brancheParent.IdFonctionnel;
            else
                idFonctionnelChapitre = brancheParent.IdFonctionnelChapitre;


            // The chapter is resolved just above: under a Cycle parent, the parent itself is the
            // chapter; otherwise the parent's own chapter id is used. For example, a new sheet
            // under chapter C in cycle Y gets C's chapter id, not Y's.
            ProgTrvPerioBrancheFeuilTrv nvxFeuilTrv = new ProgTrvPerioBrancheFeuilTrv();
            // idPerimetre always has a value here, since the method returns earlier when the
            // perimeter lookup fails or finds nothing.
            nvxFeuilTrv.FeuilTrvPerimetreId = idPerimetre.Value; 
            // The branch is fully positioned (parent, predecessor, chapter, current cycle,
            // dossier, domain and period) before the dialog opens, so the dialog receives a
            // complete placement along with the empty worksheet.
            ProgTrvPerioBranche brancheEdite = new ProgTrvPerioBranche()
            {
                IdFonctionnelParent = brancheParent.IdFonctionnel,
                IdFonctionnelPrecedent = idBranchePrecedente,
                IdFonctionnelChapitre = idFonctionnelChapitre.Value,
                DossierId = UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId,
                DomaineId = UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine,
                IdFonctionnelCycle = this.IdFonctionnelCycleCourant.Value,
                FeuilTrv = nvxFeuilTrv,
                PeriodeId = perioId
            };
            // This method sends nothing to the server itself; it only hands the prepared branch to
            // the add dialog.
            DialogResult resultat = UIFormProxy<GestionFeuilTrvDossierFormProxy>.Instance.OuvrirModalAjout(brancheEdite);
            
            // Only on OK is the dossier reloaded, with both flags false, to show the new branch.
            if ( resultat == DialogResult.OK)
            {
                this.ActualiserDossierControle(false, false);
            }
        }


        /// <summary>
        /// Chercher une feuille de travail existante
        /// </summary>
        private void ChercherFeuilTrvExistante()
        {
            // The lookup is single-selection, so exactly one key is read from SelectedKeys after
            // OK.
            LookupHelper lookupHelper = LookupHelper.CreateHelper();
            lookupHelper.KindId = "CO.Revisions.FeuilleTravailLookupKind";
            lookupHelper.IsMultiSelection = false;

            // The Initialize handler is attached before ShowDialog so the lookup list is filtered
            // by the dossier's perimeter when it opens.
            Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes.FeuilleTravailLookupModule.LookupEvents[lookupHelper].Initialize += this.LookupEventsManager_Initialize;
            DialogResult result = lookupHelper.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The selected key is cast to Guid and turned into a full FeuilleTravail through
                // ParamFeuilTrvDataProvider.
                Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail feuilTrvSelectionne = this.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).GuidToFeuilleTravail((Guid)lookupHelper.SelectedKeys[0]);
                //Id du parent à attribuer à la branche à ajouter
                DossierControleBrancheUI brancheParent = null;
                // The parent rule differs from CreerFeuilTrvDossier: only a selected Theme maps to
                // its parent, and every other type is used as the parent itself.
                if (this.CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Theme)
                    brancheParent = this.DonnerBranche(this.CurrentItems.CurrentItem.IdFonctionnelParent.Value); //Si sélection thème
                else
                    brancheParent = (DossierControleBrancheUI)((Lanlavik.Windows.Data.Internal.ViewBase<DossierControleBrancheUI>)this.CurrentItems.CurrentItem).UpdatedEntity;

                // The attached sheet is appended after the parent's last child; with no children
                // it gets no predecessor.
                DossierControleBrancheUI dernierEnfant = this.DonnerDernierEnfant(brancheParent);
                Guid? idBranchePrecedente = null;
                if (dernierEnfant != null)
                {
                    idBranchePrecedente = dernierEnfant.IdFonctionnel;
                }

                // For Tableur sheets, the version is reloaded by perimeter and functional id. The
                // first version's InfoEdition is then copied onto the selected sheet, and only
                // when the reloaded sheet has a non-null first version.
                if (feuilTrvSelectionne.TypeFeuille == Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv.Tableur)
                {
                    Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail feuilTrvVersion = this.ChargerVersionFeuilTrv(feuilTrvSelectionne.PerimetreId, feuilTrvSelectionne.IdFonctionnel);

                    if (feuilTrvVersion != null
                        && !EnumerableHelper.IsNullOrEmpty(feuilTrvVersion.ListeVersion)
                        && feuilTrvVersion.ListeVersion[0] != null)
                    {
                        feuilTrvSelectionne.ListeVersion[0].InfoEdition = feuilTrvVersion.ListeVersion[0].InfoEdition;
                    }
                }

                //Determiner l'id du chapitre
                Guid idFonctionnelChapitre = Guid.Empty;
                // A Cycle parent is its own chapter. Any other parent supplies its
                // IdFonctionnelChapitre, which must have a value here.
                if (brancheParent.BrancheType == ProgTrvBrancheType.Cycle)
                    idFonctionnelChapitre = brancheParent.IdFonctionnel;
                else
                    idFonctionnelChapitre = brancheParent.IdFonctionnelChapitre.Value;

                //Créer branche && PrgTrvPerioBranche à partir de la feuille sélectionnée
                ProgTrvPerioBranche brancheCourante = ProgTrvBrancheUITransformation.ConstruireProgTrvPerioBranche(feuilTrvSelectionne,
                                                                                                                   idFonctionnelChapitre,
                                                                                                                   brancheParent.IdFonctionnelCycle.Value,
                                                                                                                   brancheParent.IdFonctionnel,
                                                                                                                   idBranchePrecedente,
                                                                                                                   this._dernierPeriodeIdApplique,
                                                                                                                   UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId,
                                                                                                                   UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine);

                //Sauvegarde en base
                BusinessResult result2 = EnregistrerListeBranche(new List<ProgTrvPerioBranche>() { brancheCourante }, null, null, NiveauContenuProgTrvPerioBranche.FeuilTrv);
                // The new branch was sent as the only added item, with no modified or deleted
                // lists, at the FeuilTrv content level. The dossier is reloaded only if that save
                // succeeded.
                if (this.CheckBusinessResult(result2))
                {
                    this.ActualiserDossierControle(false, false);
                }
            }
        }

        /// <summary>
        /// Filtrer les feuilles de travail existantes à partir du périmètre de la mission
        /// </summary>
        private void LookupEventsManager_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravailLookupParam> e)
        {
            //récupérer le périmètre du dossier qui a initialisé le contexte 
            BusinessResult<Perimetre> result = this.PerimetreDataProvider.DonnerPerimetreParDomaineId(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine);
            // When the perimeter lookup succeeds, its id is written into the lookup parameters,
            // restricting the offered worksheets to that perimeter.
            if (this.CheckBusinessResult(result))
            {
                e.Params.PerimetreId = result.Value.Id;
            }
        }
        #endregion

        #region Dupliquer Feuille de travail

        /// <summary>
        /// Inserts a copy of the current Tableur branch directly after it. It gets a new
        /// spreadsheet from the server, duplicates the branch, relinks the following branch to
        /// point at the copy, and saves both in one call.
        /// </summary>
        private void DupliquerFeuilTravailTableur()
        {
            // The whole sequence runs under the wait indicator, which the finally block always
            // turns off, including when a step throws.
            Wait.EnableWaitStatus();
            try
            {
                List<DossierControleBrancheUI> listeBrancheDupliquer = new List<DossierControleBrancheUI>();
                List<ProgTrvPerioBranche> listeBranchesDupliquees = new List<ProgTrvPerioBranche>();
                List<ProgTrvPerioBranche> listeBrancheModifiees = new List<ProgTrvPerioBranche>();
                // Runs before the current entity is read, so the copy is built from the state left
                // by this refresh.
                this.ActualiserFeuilTrv(false, true);
                DossierControleBrancheUI brancheCouranteEntity = (DossierControleBrancheUI)((Lanlavik.Windows.Data.Internal.ViewBase<DossierControleBrancheUI>)this.CurrentItems.CurrentItem).UpdatedEntity;
                DossierControleBrancheUI brancheSuivante = null;

                // The next branch is captured now because its predecessor link must later be
                // redirected to the copy.
                if (this.DonnerBrancheSuivanteView(this.CurrentItems.CurrentItem.IdFonctionnel) != null)
                    brancheSuivante = (DossierControleBrancheUI)((Lanlavik.Windows.Data.Internal.ViewBase<DossierControleBrancheUI>)this.DonnerBrancheSuivanteView(this.CurrentItems.CurrentItem.IdFonctionnel)).UpdatedEntity;

                listeBrancheDupliquer.Add(brancheCouranteEntity);
                // The one-element list converts the current entity into a ProgTrvPerioBranche; [0]
                // takes that single result.
                ProgTrvPerioBranche brancheDupliquer = ProgTrvBrancheUITransformation.ConstruireProgTrvPerioBranche(listeBrancheDupliquer, UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine, UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId, this._dernierPeriodeIdApplique)[0];

                //Incrémenter nombre d'importations de pages de la branche à dupliquer
                BusinessResult<ProgTrvPerioBrancheFeuilTrvTableur> result = new BusinessResult<ProgTrvPerioBrancheFeuilTrvTableur>();
                // The interop sender is disposed as soon as IncrementerPasseImport returns, which
                // yields the spreadsheet for the copy.
                using (Interop.RevisionInteropServiceSender sender = new Interop.RevisionInteropServiceSender())
                {
                    result = sender.IncrementerPasseImport(brancheCouranteEntity);
                }

                // If the spreadsheet increment fails, nothing is duplicated or saved.
                if (this.CheckBusinessResult(result))
                {
                    // The returned spreadsheet replaces the one on the converted branch before
                    // duplication, so the copy gets its own spreadsheet.
                    brancheDupliquer.FeuilTrv.Tableur = result.Value; //nouveau Tableau

                    // The duplicate's IdFonctionnel is what the following branch will point to.
                    brancheDupliquer = RevisionsRules.DupliquerProgTrvPerioBranche(brancheDupliquer, NiveauContenuProgTrvPerioBranche.FeuilTrv);
                    listeBranchesDupliquees.Add(brancheDupliquer);

                    if (brancheSuivante != null)
                    {
                        // Relinks the chain. With A current and B next, B's predecessor becomes
                        // the copy A', giving A, A', B. This is done in memory on B's
                        // UpdatedEntity.
                        brancheSuivante.IdFonctionnelPrecedent = brancheDupliquer.IdFonctionnel;
                        // The list is reused: cleared so the conversion receives only the
                        // following branch.
                        listeBrancheDupliquer.Clear();
                        listeBrancheDupliquer.Add(brancheSuivante);
                        ProgTrvPerioBranche brancheModifiee = ProgTrvBrancheUITransformation.ConstruireProgTrvPerioBranche(
                                                                                                                   listeBrancheDupliquer,
                                                                                                                   UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine,
                                                                                                                   UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId,
                                                                                                                   this._dernierPeriodeIdApplique)[0];
                        listeBrancheModifiees.Add(brancheModifiee);
                    }
                    // A single save sends the copy as added and the relinked next branch as
                    // modified. When there is no next branch, the modified list is empty.
                    BusinessResult serveurResult = EnregistrerListeBranche(listeBranchesDupliquees, listeBrancheModifiees, null, NiveauContenuProgTrvPerioBranche.FeuilTrv);
                    if (this.CheckBusinessResult(serveurResult))
                    {
                        this.ActualiserDossierControle(false, false);
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        #endregion

        #region Déplacer Branche

        /// <summary>
        /// Deplace une branche avec toutes ses sous-branches vers la haut ou le bas
        /// </summary>
        private void DeplacerBrancheDossier(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.DirectionDeplacement directionDeplacement)
        {
            // Nothing runs without a current item. The grid gets focus back whenever a current
            // item exists, even if saving failed.
            if (!EnumerableHelper.IsNullOrEmpty(this.CurrentItems) && this.CurrentItems.CurrentItem != null)
            {
                //sauvegarder les modifications avant 
                if (this.ValiderEtSauvegarder())
                {
                    //
                    //Données : 
                    // Branche Courant (celle à déplacer)
                    // Branche Précédente (celle vers monter)
                    // Branche Suivante (celle vers descendre)
                    //

                    // Liste des identifiants fonctionnels des items impactés
                    List<Guid> listeIdFonctionnelItemsModifies = null;

                    ConsultationDossierControle.DossierControleBrancheUIView brancheCourante = this.DonnerBrancheView(this.CurrentItems.CurrentItem.IdFonctionnel); // branche sélectionnée
                    List<DossierControleBrancheUI> listeBranchesModifiees = new List<DossierControleBrancheUI>();

                    //Branche (dossierControle) à vue visible dans le datagrid le sélectionner associer au sens du deplacement 
                    //soit le voisine directe soit celle vraiment affichée.
                    //si sa valeur reste à null le déplacement dans le dossier n'est pas possible (par exemple premier phase ou dernière phase)
                    ConsultationDossierControle.DossierControleBrancheUIView brancheVoisineDansDossier = null;
                    ConsultationDossierControle.DossierControleBrancheUIView brancheImpacte = null;


                    // Reset before DonnerBrancheVoisine, which sets it when moving down past a
                    // hidden direct successor; DescendreBrancheDossier then receives it.
                    this._estBrancheInvisibleImpactee = false;
                    // The neighbour is computed before the movability test and is also passed to
                    // DetermineBrancheImpactee.
                    brancheVoisineDansDossier = this.DonnerBrancheVoisine(directionDeplacement, brancheCourante);

                    // When the branch cannot move, both lists keep their initial values (null ids,
                    // empty branch list), but the database save after this block still runs.
                    if (this.EvaluerBranchePeutEtreDeplacee(brancheCourante, directionDeplacement))
                    {
                        brancheImpacte = this.DetermineBrancheImpactee(brancheCourante, brancheVoisineDansDossier, directionDeplacement);

                        // A theme directly under a cycle is pushed down a level when its neighbour
                        // is a chapter, or when moving up with no neighbour. A theme under a
                        // chapter is lifted a level when there is no neighbour or the neighbour is
                        // its own parent. Either change happens before the positional move.
                        if (brancheCourante.BrancheType == ProgTrvBrancheType.Theme &&
                            ((brancheVoisineDansDossier != null && brancheVoisineDansDossier.BrancheType == ProgTrvBrancheType.Chapitre) ||
                            (brancheVoisineDansDossier == null && directionDeplacement == Enumerations.DirectionDeplacement.Haut)) &&
                            brancheCourante.BrancheParenteType == ProgTrvBrancheType.Cycle)
                        {
                            this.DescendreNiveauHierarchiqueBranche(brancheCourante, brancheVoisineDansDossier, directionDeplacement);
                        }
                        else if (brancheCourante.BrancheType == ProgTrvBrancheType.Theme && brancheCourante.BrancheParenteType == ProgTrvBrancheType.Chapitre)
                        {
                            if (brancheVoisineDansDossier == null || GuidHelper.IsEqual(brancheVoisineDansDossier.IdFonctionnel, brancheCourante.IdFonctionnelParent))
                            {
                                MonterNiveauHierarchiqueBranche(brancheCourante);
                            }
                        }
                        // Moving up passes the neighbour as the preceding branch and the impacted
                        // branch as the following one.
                        if (directionDeplacement == Enumerations.DirectionDeplacement.Haut)
                        {
                            listeBranchesModifiees = this.MonterBrancheDossier(brancheCourante, brancheVoisineDansDossier, brancheImpacte, out listeIdFonctionnelItemsModifies);
                        }
                        if (directionDeplacement == Enumerations.DirectionDeplacement.Bas)
                        {
                            // Moving down also receives the hidden-successor flag set while
                            // looking up the neighbour.
                            listeBranchesModifiees = this.DescendreBrancheDossier(brancheCourante, brancheVoisineDansDossier, brancheImpacte, out listeIdFonctionnelItemsModifies, this._estBrancheInvisibleImpactee);
                        }


                    }
                    // Enregistrer en base 
                    this.EnregistrerBDDDeplacementBrancheSpecifiqueDossier(listeIdFonctionnelItemsModifies, listeBranchesModifiees);

                }

                //donner focus à la datagrid pour que le déplacement fonctionne de nouveau
                this.DataGridDossierControle.Focus();
            }
        }

        /// <summary>
        /// Donner la branche voisine en fonction de la direction souhaitée pour le déplacement
        /// </summary>
        private ConsultationDossierControle.DossierControleBrancheUIView DonnerBrancheVoisine(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.DirectionDeplacement directionDeplacement,
                                                                                             ConsultationDossierControle.DossierControleBrancheUIView brancheCourante)
        {
            // If moving up and none of the three cases below applies, this freshly created view is
            // what gets returned.
            ConsultationDossierControle.DossierControleBrancheUIView brancheVoisine = new ConsultationDossierControle.DossierControleBrancheUIView(); // Branche (dossierControle) à vue qui sera visible dans le datagrid.au sens du deplacement 

            if (directionDeplacement == Enumerations.DirectionDeplacement.Haut)
            {
                // With no visible predecessor under a chapter parent, the neighbour is that parent
                // chapter itself.
                if (this.DonnerBranchePrecedenteVisible(brancheCourante) == null &&
                    brancheCourante.BrancheParenteType == Administrations.Enumerations.ProgTrvBrancheType.Chapitre)
                {
                    brancheVoisine = this.DonnerBrancheView(brancheCourante.IdFonctionnelParent.Value); // branche.
                }
                else if (brancheCourante.IdFonctionnelPrecedent.HasValue &&
                    brancheCourante.BrancheType == Administrations.Enumerations.ProgTrvBrancheType.Theme &&
                    this.DonnerBranchePrecedenteVisible(brancheCourante).BrancheType == Administrations.Enumerations.ProgTrvBrancheType.Chapitre)
                {
                    // A theme whose visible predecessor is a chapter gets no neighbour, and the
                    // caller treats a null neighbour as a reason to change level or to refuse the
                    // move.
                    brancheVoisine = null; // cas du premier theme du dossier
                }
                else if (brancheCourante.IdFonctionnelPrecedent.HasValue)
                {
                    // Otherwise the neighbour is the nearest visible predecessor.
                    brancheVoisine = this.DonnerBranchePrecedenteVisible(brancheCourante); // branche.
                }
            }
            else
            {
                // vérif supplémentaire
                if (this.DonnerBrancheSuivanteView(brancheCourante.IdFonctionnel) != null &&
                    !this.DonnerVisibiliteBranche(this.DonnerBrancheSuivanteView(brancheCourante.IdFonctionnel)))
                {
                    // Moving down, the flag records that the direct successor is hidden; the
                    // neighbour returned is still the next visible branch.
                    this._estBrancheInvisibleImpactee = true;
                }
                brancheVoisine = this.DonnerBrancheSuivanteVisible(brancheCourante); // branche.
            }
            return brancheVoisine;
        }

        /// <summary>
        /// Pour determiner si questionnement modifiable
        /// </summary>
        private bool EstQuestionModifiable(ConsultationDossierControle.DossierControleBrancheUIView brancheCourante)
        {
            // Only a dossier-specific chapter can qualify, and a null EstSpecifiqueDossier counts
            // as false. The chapter, its cycle and the branch's own entity are tested together.
            if (brancheCourante.BrancheType == ProgTrvBrancheType.Chapitre && brancheCourante.EstSpecifiqueDossier.GetValueOrDefault())
            {
                DossierControleBrancheUI chapitre = this.DonnerBranche(brancheCourante.IdFonctionnelChapitre.Value);
                DossierControleBrancheUI cycle = this.DonnerBrancheCycle(chapitre);

                List<DossierControleBrancheUI> listeBranchesTestees = new List<DossierControleBrancheUI>(2)
                { chapitre, 
                  cycle,
                  brancheCourante.Entity               
                };

                // True only when the branch is not on a visée or closed period and
                // PossedeBrancheVisee accepts the tested list.
                return !brancheCourante.EstSurPeriodeViseeOuCloturee && ConsultationDossierControlUIRules.PossedeBrancheVisee(listeBranchesTestees);
            }
            return false;
        }

        /// <summary>
        /// EstQuestionSupprimable
        /// </summary>
        private bool EstQuestionSupprimable(ConsultationDossierControle.DossierControleBrancheUIView brancheCourante)
        {
            // Same rule as EstQuestionModifiable, except the tested list holds only the chapter
            // and its cycle, without the branch's own entity.
            if (brancheCourante.BrancheType == ProgTrvBrancheType.Chapitre && brancheCourante.EstSpecifiqueDossier.GetValueOrDefault())
            {
                DossierControleBrancheUI chapitre = this.DonnerBranche(brancheCourante.IdFonctionnelChapitre.Value);
                DossierControleBrancheUI cycle = this.DonnerBrancheCycle(chapitre);

                List<DossierControleBrancheUI> listeBranchesTestees = new List<DossierControleBrancheUI>(2)
                { chapitre, 
                  cycle                
                };

                // True only when the period is neither visée nor closed and PossedeBrancheVisee
                // accepts chapter and cycle.
                return !brancheCourante.EstSurPeriodeViseeOuCloturee && ConsultationDossierControlUIRules.PossedeBrancheVisee(listeBranchesTestees);
            }
            return false;
        }

        /// <summary>
        /// Déplacement d'une branche vers le haut
        /// </summary>
        private List<DossierControleBrancheUI> MonterBrancheDossier(ConsultationDossierControle.DossierControleBrancheUIView brancheCourante,
                                                                    ConsultationDossierControle.DossierControleBrancheUIView branchePrecedente,
                                                                    ConsultationDossierControle.DossierControleBrancheUIView brancheSuivante,
                                                                    out List<Guid> listeIdFonctionnelItemsModifies)
        {
            //Sauvegarde commentaire avant déplacement
            if (this.SauvegarderCelluleAvecFocus != null)
            {
                // The focused cell, for example a comment being typed, is saved before rows are
                // reordered so its content is not lost.
                this.SauvegarderCelluleAvecFocus(this, new EventArgs());
            }

            List<DossierControleBrancheUI> listeFonctionnelItemToSwitch = new List<DossierControleBrancheUI>();
            List<DossierControleBrancheUI> listeFonctionnelItemToShift = new List<DossierControleBrancheUI>();
            // All reordering is done on a copy of the dossier list, which is returned.
            // CurrentItems indexes are applied to it, so its order must match the grid.
            List<DossierControleBrancheUI> brancheMontante = this.CopierDossierControle();
            int indexCourant = this.CurrentItems.IndexOf(brancheCourante);
            int indexPrecedent = 0;
            int lastIdxComment = 0;
            listeIdFonctionnelItemsModifies = new List<Guid>();


            // With no preceding branch, indexPrecedent stays 0 but is never used, because the rows
            // are only moved when a predecessor exists.
            if (branchePrecedente != null)
                indexPrecedent = this.CurrentItems.IndexOf(branchePrecedente);

            // For a chapter with children, the moving block ends at the last comment row of its
            // last child; otherwise it ends at the branch's own last comment row.
            if (this.DonnerDernierEnfant((DossierControleBrancheUI)((Lanlavik.Windows.Data.Internal.ViewBase<DossierControleBrancheUI>)brancheCourante).UpdatedEntity) != null && brancheCourante.BrancheType == ProgTrvBrancheType.Chapitre)
            {
                lastIdxComment = this.DonnerIndexDernierCommentaireBranche(this.DonnerDernierEnfant((DossierControleBrancheUI)((Lanlavik.Windows.Data.Internal.ViewBase<DossierControleBrancheUI>)brancheCourante).UpdatedEntity));
            }
            else
            {
                lastIdxComment = this.DonnerIndexDernierCommentaireBranche((DossierControleBrancheUI)((Lanlavik.Windows.Data.Internal.ViewBase<DossierControleBrancheUI>)brancheCourante).UpdatedEntity);
            }
            // Functional identifiers and links are rewritten on the copy before rows move; the out
            // list collects the ids that changed.
            brancheMontante = this.ModifierIdentifiantsFonctionnelsBrancheMontante(brancheMontante,
                                                                                  out listeIdFonctionnelItemsModifies,
                                                                                  brancheCourante,
                                                                                  branchePrecedente,
                                                                                  brancheSuivante);

            // Rotates the block. With indexPrecedent 3, indexCourant 5 and lastIdxComment 7, rows
            // 3–4 are shifted and rows 5–7 are switched: the result in rows 3..7 is 5,6,7,3,4, and
            // rows after 7 keep their place.
            if (branchePrecedente != null)
            {
                for (int itemIdx = indexPrecedent; itemIdx < indexCourant; itemIdx++)
                {
                    listeFonctionnelItemToShift.Add(brancheMontante[itemIdx]);
                }

                for (int itemIdx = indexCourant; itemIdx <= lastIdxComment; itemIdx++) //<= car affichage commentaire branche précédente 
                {
                    listeFonctionnelItemToSwitch.Add(brancheMontante[itemIdx]);
                }

                {
                    int indexElementASauvegarder = 0;
                    // The loop stops on the count of switched rows, writing them from
                    // indexPrecedent onward.
                    for (int itemIdx = indexPrecedent; indexElementASauvegarder < listeFonctionnelItemToSwitch.Count; itemIdx++) //<= car affichage commentaire branche précédente 
                    {
                        brancheMontante[itemIdx] = listeFonctionnelItemToSwitch[indexElementASauvegarder++];
                    }
                }
                {
                    int indexElementADecaler = 0;
                    // The shifted rows are written right after the switched block, filling the
                    // slots left free.
                    for (int itemIdx = indexPrecedent + listeFonctionnelItemToSwitch.Count; indexElementADecaler < listeFonctionnelItemToShift.Count; itemIdx++)
                    {
                        brancheMontante[itemIdx] = listeFonctionnelItemToShift[indexElementADecaler++];
                    }
                }
            }
            // Without a predecessor, only identifiers have changed and the row order is the same
            // as the copy's.
            return brancheMontante;
        }
        #endregion


    }
}

/*
 * Edits, per account root, the assisted-entry settings (debit label, credit label,
 * bottom-of-screen comment, mandatory flag) that an entreprise, Etalon or Standard dossier
 * defines, with the three levels side by side in one grid row. On load, Manager_LoadExecuted
 * fetches the stored settings for the current dossier, qualifies each one by the dossier that owns
 * it, and groups them by root into rows flagged EstEnBase when the current dossier's own level
 * holds data. On save, modified rows are sorted into additions, modifications and deletions by the
 * edit rights and by emptiness. They are then converted back to the level the current dossier owns
 * and sent in one service call, after which every row is marked as stored. The rights properties,
 * derived from DossierCourant (loaded once and cached), decide which columns are visible or
 * editable, which rows are locked and how deletion behaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ServiceModel;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using ParamSaisieAssisteeCompteUIView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamCompteSaisieAssistee.ParamSaisieAssisteeCompteUIView;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Module de gestion des paramétrages saisie assistée compte
    /// </summary>
    public class SaisieParamCompteSaisieAssisteeModule : UIListModule<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieParamCompteSaisieAssisteeModule()
        {
            // The manager and view handlers are attached before LoadExecutedDefault is called at
            // the end of the constructor, so they are already in place when it runs.
            this.Manager.LoadExecuted += Manager_LoadExecuted;
            this.Manager.SaveExecuted += Manager_SaveExecuted;
            this.Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;

            // These subscriptions are reached through the view type, not through one entity, so a
            // single subscription serves the grid's rows, with the affected row passed in
            // e.EntityView.
            ParamSaisieAssisteeCompteUIView.ParamSaisieAssisteeCompteUIViewInstance.Initialized += ParamSaisieAssisteeCompteUIViewInstance_Initialized;
            ParamSaisieAssisteeCompteUIView.ParamSaisieAssisteeCompteUIViewInstance.PreviewDelete += ParamSaisieAssisteeCompteUIViewInstance_PreviewDelete;
            ParamSaisieAssisteeCompteUIView.RacineCompteProperty.Changing += RacineCompteProperty_Changing;

            this.Manager.LoadExecutedDefault(this);
        }

        /// <summary>
        /// Pareil que Ek_ExisteRacineCompte : empêche d’avoir plusieurs fois la même racine de compte dans
        /// la grille (cf UO-VIEW02-14-C054-DSP)
        /// </summary>
        private void RacineCompteProperty_Changing(object sender,
            UpdatablePropertyChangingEventArgs<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView, string> e)
        {
            // Rejects a proposed account root that another row of the grid already uses. The
            // edited row itself is skipped, and the comparison is ordinal and case-sensitive
            // through string.Equals. A null proposal matches another row whose root is null.
            // Example: rows hold 401 and 411; typing 411 into the first row finds the second row
            // and records the error.
            var r = new BusinessResult();

            foreach (ParamSaisieAssisteeCompteUIView currentEntity in this.CurrentItems)
            {
                if (currentEntity != e.EntityView
                    && string.Equals(e.ProposedValue, currentEntity.RacineCompte))
                {
                    r.AddError
                    (
                        () => e.EntityView.RacineCompte,
                        BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                        "ComptaGenerale.Ecritures.Parametrages.SaisieAssistee.RacineCptExistante"
                    );
                    // One matching row is enough, and stopping here keeps the error from being
                    // added once per duplicate.
                    break;
                }
            }

            // This runs for every proposed value, duplicate or not, and r holds at most one error.
            e.EntityView.CheckBusinessResult(r);
        }

        private void ParamSaisieAssisteeCompteUIViewInstance_PreviewDelete(object sender, EntityInstancePropertyBaseEventArgs<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView> e)
        {
            // This is the same rights test as in DetermineNatureListes: the entreprise level is
            // editable, and exactly one of the Etalon and Standard columns is visible read-only
            // while the other is hidden.
            if ((this.DossierEntrepriseParamCpteModifRightType == RightType.Update) && (this.DossierEtalonParamCpteVisuRightType == RightType.ReadOnly) && (this.DossierStandardParamCpteVisuRightType == RightType.Hidden) ||
              (this.DossierEntrepriseParamCpteModifRightType == RightType.Update) && (this.DossierEtalonParamCpteVisuRightType == RightType.Hidden) && (this.DossierStandardParamCpteVisuRightType == RightType.ReadOnly))
            {
                // Any label or comment at the Etalon or Standard level means the root still has
                // content from another dossier; the mandatory flags are not looked at here.
                // Example: ParamEtalon.LibelleDebit is set and ParamEntreprise has a credit label,
                // so deleting the row clears only the entreprise values.
                if (!string.IsNullOrEmpty(e.EntityView.ParamEtalon.LibelleCredit) || !string.IsNullOrEmpty(e.EntityView.ParamEtalon.LibelleDebit) ||
                    !string.IsNullOrEmpty(e.EntityView.ParamEtalon.CommentaireBasEcran) || !string.IsNullOrEmpty(e.EntityView.ParamStandard.LibelleCredit)
                    || !string.IsNullOrEmpty(e.EntityView.ParamStandard.LibelleDebit) || !string.IsNullOrEmpty(e.EntityView.ParamStandard.CommentaireBasEcran))
                {
                    // Instead of the row deletion, the entreprise values are nulled inside an
                    // edit. If the row is a stored one, DetermineNatureListes finds them empty at
                    // save and puts the row in the deletion list.
                    e.Handled = true;
                    e.EntityView.ParamEntreprise.BeginEdit();
                    e.EntityView.ParamEntreprise.LibelleCredit = null;
                    e.EntityView.ParamEntreprise.LibelleDebit = null;
                    e.EntityView.ParamEntreprise.CommentaireBasEcran = null;
                }
            }
            else if ((this.DossierEntrepriseParamCpteVisuRightType == RightType.Hidden) && (this.DossierEtalonParamCpteModifRightType == RightType.Update)
                   && (this.DossierStandardParamCpteVisuRightType == RightType.ReadOnly))
            {
                // When the Etalon level is editable, only the Standard values count: in this
                // rights case the entreprise column is hidden, so it plays no part.
                if (!string.IsNullOrEmpty(e.EntityView.ParamStandard.LibelleCredit) || !string.IsNullOrEmpty(e.EntityView.ParamStandard.LibelleDebit) || !string.IsNullOrEmpty(e.EntityView.ParamStandard.CommentaireBasEcran))
                {
                    e.Handled = true;
                    e.EntityView.ParamEtalon.BeginEdit();
                    e.EntityView.ParamEtalon.LibelleCredit = null;
                    e.EntityView.ParamEtalon.LibelleDebit = null;
                    e.EntityView.ParamEtalon.CommentaireBasEcran = null;
                }
            }
        }

        /// <summary>
        /// Interdiction modification en fonction de l'origine du paramètrage
        /// </summary>
        private void ParamSaisieAssisteeCompteUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParamSaisieAssisteeCompteUI, ParamSaisieAssisteeCompteUIView> e)
        {
            // A row re-initialised by a cancel keeps the accessibility it already has; only other
            // triggers recompute Accessibilite and AccessibiliteEtalon.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel)
            {
                return;
            }

            // Accessibilite locks the row for the editable level: a mandatory flag set at any
            // level above the editable one hides it. When neither the entreprise nor the Etalon
            // level is editable, Accessibilite is left untouched. Example: entreprise dossier,
            // ParamStandard.ValeurObligatoire true and ParamEtalon flag false: Update is set
            // first, then Hidden.
            if (this.DossierEntrepriseParamCpteModifRightType == RightType.Update)
            {
                e.EntityView.Accessibilite = RightType.Update;
                // GetValueOrDefault treats an unset flag as false, so only an explicit true locks
                // the row.
                if (e.EntityView.ParamEtalon.ValeurObligatoire.GetValueOrDefault() || e.EntityView.ParamStandard.ValeurObligatoire.GetValueOrDefault())
                {
                    e.EntityView.Accessibilite = RightType.Hidden;
                }
            }
            else if (this.DossierEtalonParamCpteModifRightType == RightType.Update)
            {
                e.EntityView.Accessibilite = RightType.Update;
                if (e.EntityView.ParamStandard.ValeurObligatoire.GetValueOrDefault())
                {
                    e.EntityView.Accessibilite = RightType.Hidden;
                }
            }

            // AccessibiliteEtalon is read-only when the entreprise level is editable. It is
            // editable when the Etalon level is editable, unless the Standard level makes the root
            // mandatory.
            if (this.DossierEntrepriseParamCpteModifRightType == RightType.Update)
            {
                e.EntityView.AccessibiliteEtalon = RightType.ReadOnly;
                // Hidden when the row carries no Etalon part at all.
                if (e.EntityView.ParamEtalon == null)
                {
                    e.EntityView.AccessibiliteEtalon = RightType.Hidden;
                    return;
                }
            }
            else if (this.DossierEtalonParamCpteModifRightType == RightType.Update)
            {
                e.EntityView.AccessibiliteEtalon = RightType.Update;
                if (e.EntityView.ParamStandard.ValeurObligatoire.GetValueOrDefault())
                {
                    e.EntityView.AccessibiliteEtalon = RightType.Hidden;
                }
            }
        }

        /// <summary>
        /// Mettre à jour le fait qu’on est en base ou non
        /// </summary>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Marks every row still in the grid as stored, so on the next save
            // DetermineNatureListes routes its edits through the modification/deletion branches
            // instead of the addition branch.
            foreach (ParamSaisieAssisteeCompteUIView currentEntity in this.CurrentItems)
            {
                currentEntity.SetValueWithoutEdit(ParamSaisieAssisteeCompteUIView.EstEnBaseProperty, true);
            }
        }

        /// <summary>
        /// Persistence des données
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Builds the three lists from the grid's change tracking and converts each one to the
            // level the current dossier owns. It then sends them in a single call keyed by the
            // current dossier id; e.Success reflects the merged result.
            BusinessResult r = new BusinessResult();

            Wait.ShowWaitStatus();

            List<ParamSaisieAssisteeCompteUI> listeAjouter = null;
            List<ParamSaisieAssisteeCompteUI> listeModifier = null;
            List<ParamSaisieAssisteeCompteUI> listeSupprimer = null;
            // Only modified rows are sorted by DetermineNatureListes. The out lists are created
            // there, so they are never null when the AddRange calls below run.
            DetermineNatureListes(out listeAjouter, out listeModifier, out listeSupprimer, this.ModifiedEntities.ToList());

            // Rows added or deleted in the grid skip the emptiness tests and go straight to the
            // addition and deletion lists.
            listeAjouter.AddRange(this.AddedEntities.ToList());
            listeSupprimer.AddRange(this.DeletedEntities.ToList());

            // Each conversion drops rows without an account root, so the lists sent to the service
            // may be shorter than the UI lists.
            var listeParamSaisieAssisteeCompteAjouter = ConvertirListParamSaisieAssisteeCompteUIEnListParamSaisieAssisteeCompte(listeAjouter, this.DossierCourant);
            var listeParamSaisieAssisteeCompteModifier = ConvertirListParamSaisieAssisteeCompteUIEnListParamSaisieAssisteeCompte(listeModifier, this.DossierCourant);
            var listeParamSaisieAssisteeCompteSupprimer = ConvertirListParamSaisieAssisteeCompteUIEnListParamSaisieAssisteeCompte(listeSupprimer, this.DossierCourant);

            BusinessResult rEnregParamSaisieAssistee = ServiceProviderHelper<IParamSaisieAssisteeService>.Instance.EnregistrerListeParamSaisieAssiteeCompte(this.DossierCourant.Id, listeParamSaisieAssisteeCompteAjouter, listeParamSaisieAssisteeCompteModifier, listeParamSaisieAssisteeCompteSupprimer);

            r.Merge(rEnregParamSaisieAssistee);

            // e.Success comes from CheckBusinessResult on the merged result and is what the
            // manager receives as the outcome of the save.
            e.Success = this.CheckBusinessResult(r);

            if (e.Success)
            {
                // The cached aggregate of account settings is invalidated only after a successful
                // save; a failed save leaves it untouched.
                this.InstanceFor<ParamSaisieAssisteeDataProvider>(ParamSaisieAssisteeDataProvider.Description).InvaliderAgregatParamCompteCache();
            }
        }

        /// <summary>
        /// Listes ajoutées, modifiées et supprimées
        /// </summary>
        private void DetermineNatureListes(out List<ParamSaisieAssisteeCompteUI> listeEntiteAjoutees, out List<ParamSaisieAssisteeCompteUI> listeEntiteModifies, out List<ParamSaisieAssisteeCompteUI> listeEntiteSuprimes, List<ParamSaisieAssisteeCompteUI> listModifiedEntities)
        {
            // All three lists start empty, so a call with no modified rows returns three empty
            // lists.
            listeEntiteAjoutees = new List<ParamSaisieAssisteeCompteUI>();
            listeEntiteModifies = new List<ParamSaisieAssisteeCompteUI>();
            listeEntiteSuprimes = new List<ParamSaisieAssisteeCompteUI>();

            foreach (ParamSaisieAssisteeCompteUI entiteVisu in listModifiedEntities)
            {
                // EstEnBase separates stored rows, which may be modified or deleted, from rows
                // never saved for the current dossier's level, which can only be added.
                if (entiteVisu.EstEnBase)
                {
                    // For a row already saved, the level the user may edit decides: if that
                    // level's labels and comment are all empty (and, at the template and standard
                    // levels, its mandatory flag is not set) the row goes to deletion, otherwise
                    // to modification. Rights combinations outside these three branches leave the
                    // row in no list, so it is not sent to the service.
                    if ((this.DossierEntrepriseParamCpteModifRightType == RightType.Update) && (this.DossierEtalonParamCpteVisuRightType == RightType.ReadOnly) && (this.DossierStandardParamCpteVisuRightType == RightType.Hidden) ||
                        (this.DossierEntrepriseParamCpteModifRightType == RightType.Update) && (this.DossierEtalonParamCpteVisuRightType == RightType.Hidden) && (this.DossierStandardParamCpteVisuRightType == RightType.ReadOnly))
                    {
                        if (string.IsNullOrEmpty(entiteVisu.ParamEntreprise.LibelleCredit) && (string.IsNullOrEmpty(entiteVisu.ParamEntreprise.LibelleDebit) && string.IsNullOrEmpty(entiteVisu.ParamEntreprise.CommentaireBasEcran)))
                        {
                            listeEntiteSuprimes.Add(entiteVisu);
                        }
                        else
                        {
                            listeEntiteModifies.Add(entiteVisu);
                        }
                    }
                    else if (this.DossierEntrepriseParamCpteVisuRightType == RightType.Hidden && this.DossierEtalonParamCpteModifRightType == RightType.Update && this.DossierStandardParamCpteVisuRightType == RightType.ReadOnly)
                    {
                        // Unlike the entreprise branch, the Etalon and Standard branches also
                        // require the mandatory flag to be false. A nullable flag holding null
                        // compares unequal to false, so such a row is modified rather than
                        // deleted.
                        if (string.IsNullOrEmpty(entiteVisu.ParamEtalon.LibelleCredit) && (string.IsNullOrEmpty(entiteVisu.ParamEtalon.LibelleDebit) && string.IsNullOrEmpty(entiteVisu.ParamEtalon.CommentaireBasEcran)) && entiteVisu.ParamEtalon.ValeurObligatoire == false)
                        {
                            listeEntiteSuprimes.Add(entiteVisu);
                        }
                        else
                        {
                            listeEntiteModifies.Add(entiteVisu);
                        }
                    }
                    else if (this.DossierEntrepriseParamCpteVisuRightType == RightType.Hidden && (this.DossierEtalonParamCpteVisuRightType == RightType.Hidden && this.DossierStandardParamCpteModifRightType == RightType.Update))
                    {
                        if (string.IsNullOrEmpty(entiteVisu.ParamStandard.LibelleCredit) && (string.IsNullOrEmpty(entiteVisu.ParamStandard.LibelleDebit) && string.IsNullOrEmpty(entiteVisu.ParamStandard.CommentaireBasEcran)) && entiteVisu.ParamStandard.ValeurObligatoire == false)
                        {
                            listeEntiteSuprimes.Add(entiteVisu);
                        }
                        else
                        {
                            listeEntiteModifies.Add(entiteVisu);
                        }
                    }
                }
                else if (!entiteVisu.EstEnBase)
                {
                    // A never-stored row is added unless all three levels are empty and both the
                    // Etalon and Standard flags are false. Example: the current dossier is
                    // entreprise, the root exists only at Etalon level with a debit label, and the
                    // user types an entreprise credit label. EstEnBase is false and the Etalon
                    // label is not empty, so the row is added.
                    if (string.IsNullOrEmpty(entiteVisu.ParamEntreprise.LibelleCredit) && string.IsNullOrEmpty(entiteVisu.ParamEntreprise.LibelleDebit) && string.IsNullOrEmpty(entiteVisu.ParamEntreprise.CommentaireBasEcran)
                       && string.IsNullOrEmpty(entiteVisu.ParamEtalon.LibelleCredit) && string.IsNullOrEmpty(entiteVisu.ParamEtalon.LibelleDebit) && string.IsNullOrEmpty(entiteVisu.ParamEtalon.CommentaireBasEcran)
                       && entiteVisu.ParamEtalon.ValeurObligatoire == false && string.IsNullOrEmpty(entiteVisu.ParamStandard.LibelleCredit) && string.IsNullOrEmpty(entiteVisu.ParamStandard.LibelleDebit)
                       && string.IsNullOrEmpty(entiteVisu.ParamStandard.CommentaireBasEcran) && entiteVisu.ParamStandard.ValeurObligatoire == false)
                    {
                        // A fully empty new row is put in none of the three lists.
                        continue;
                    }
                    listeEntiteAjoutees.Add(entiteVisu);
                }
            }
        }

        /// <summary>
        /// Convertir la liste ParamSaisieAssisteeCompteUI en List ParamSaisieAssisteeCompte
        /// </summary>
        private static List<ParamSaisieAssisteeCompte> ConvertirListParamSaisieAssisteeCompteUIEnListParamSaisieAssisteeCompte(List<ParamSaisieAssisteeCompteUI> listParamSaisieAssisteeCompteUI, Dossier dossierCourant)
        {
            // Builds one business object per UI row that has an account root. Values come from the
            // single level the current dossier owns; the row's other two levels are not sent.
            List<ParamSaisieAssisteeCompte> listParamSaisieAssisteeCompte = new List<ParamSaisieAssisteeCompte>();

            ParamSaisieAssisteeCompte entiteBO = null;

            foreach (ParamSaisieAssisteeCompteUI uiParamSaisieAssisteeCompte in listParamSaisieAssisteeCompteUI)
            {
                if (!string.IsNullOrEmpty(uiParamSaisieAssisteeCompte.RacineCompte))
                {
                    entiteBO = new ParamSaisieAssisteeCompte();

                    entiteBO.RacineCompte = uiParamSaisieAssisteeCompte.RacineCompte;
                    entiteBO.DossierId = dossierCourant.Id;

                    ParamSaisieAssisteeCompte paramCpteVisu;
                    // The level follows the dossier kind: entreprise uses ParamEntreprise, an
                    // Etalon dossier whose perimeter is Domaine uses ParamStandard, and any other
                    // Etalon uses ParamEtalon. This is the same split DonneListeDossierQualifie
                    // uses when qualifying the current dossier at load.
                    if (dossierCourant.EstEntreprise)
                    {
                        paramCpteVisu = uiParamSaisieAssisteeCompte.ParamEntreprise;
                    }
                    else if (dossierCourant.EstEtalon)
                    {
                        if (dossierCourant.DossierEtalon.PerimetreDossier == TypePerimetre.Domaine)
                        {
                            paramCpteVisu = uiParamSaisieAssisteeCompte.ParamStandard;
                        }
                        else
                        {
                            paramCpteVisu = uiParamSaisieAssisteeCompte.ParamEtalon;
                        }
                    }
                    else
                    {
                        // A dossier that is neither entreprise nor Etalon aborts the conversion,
                        // and with it the save, by throwing.
                        throw new InvalidOperationException("Un dossier ne peut être qu’entreprise ou étalon");
                    }

                    entiteBO.LibelleDebit = paramCpteVisu.LibelleDebit;
                    entiteBO.LibelleCredit = paramCpteVisu.LibelleCredit;
                    entiteBO.CommentaireBasEcran = paramCpteVisu.CommentaireBasEcran;
                    entiteBO.ValeurObligatoire = paramCpteVisu.ValeurObligatoire;

                    // Texts that IsNullOrEmptyOrWhiteSpace reports as blank are sent as null
                    // rather than as empty strings.
                    if (entiteBO.LibelleDebit.IsNullOrEmptyOrWhiteSpace())
                    {
                        entiteBO.LibelleDebit = null;
                    }
                    if (entiteBO.LibelleCredit.IsNullOrEmptyOrWhiteSpace())
                    {
                        entiteBO.LibelleCredit = null;
                    }
                    if (entiteBO.CommentaireBasEcran.IsNullOrEmptyOrWhiteSpace())
                    {
                        entiteBO.CommentaireBasEcran = null;
                    }
                    // Only the Etalon and Standard levels get a definite mandatory flag, with null
                    // turned into false. An entreprise flag is passed on as it is, null included.
                    // The test compares references with the row's ParamEntreprise object.
                    if (paramCpteVisu != uiParamSaisieAssisteeCompte.ParamEntreprise)
                    {
                        if (entiteBO.ValeurObligatoire == null)
                        {
                            entiteBO.ValeurObligatoire = false;
                        }
                    }
                    listParamSaisieAssisteeCompte.Add(entiteBO);
                }
            }
            return listParamSaisieAssisteeCompte;
        }


        /// <summary>
        /// Chargement Grille
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // The result starts fresh, so without a current dossier nothing is fetched and the
            // condition below is decided on this fresh result.
            BusinessResult<List<ParamSaisieAssisteeCompte>> rlistParamSaisieAssisteeCompte = new BusinessResult<List<ParamSaisieAssisteeCompte>>();
            if (this.DossierCourant != null)
            {
                rlistParamSaisieAssisteeCompte = ParametragesSaisieAssisteeUIRules.ChargerListParamSaisieAssisteeCompte(this.DossierCourant);
            }
            // An empty or missing list leaves CurrentEntities unchanged.
            if (rlistParamSaisieAssisteeCompte.IsSuccess && rlistParamSaisieAssisteeCompte.Value != null && rlistParamSaisieAssisteeCompte.Value.HasElement())
            {
                // Conversion liste de ParamSaisieAssistee en ListeUI
                BusinessResult<List<ParamSaisieAssisteeCompteUI>> rListeUI = ConvertirListParamSaisieAssisteeCompteEnListParamSaisieAssisteeCompteUI(rlistParamSaisieAssisteeCompte.Value);
                // Merged so that the CheckBusinessResult below also covers the conversion's
                // messages.
                rlistParamSaisieAssisteeCompte.Merge(rListeUI);

                if (rListeUI.IsSuccess && rListeUI.Value != null)
                {
                    // The grid is filled only when the conversion succeeded and produced a list.
                    this.CurrentEntities.LoadFrom(rListeUI.Value);
                }
            }
            CheckBusinessResult(rlistParamSaisieAssisteeCompte);
        }

        /// <summary>
        /// Convertir une liste de ParamSaisieAssisteeCompte en liste de ParamSaisieAssisteeCompteUI, en regroupant les ParamSaisieAssisteeCompte par racine
        /// </summary>
        private BusinessResult<List<ParamSaisieAssisteeCompteUI>> ConvertirListParamSaisieAssisteeCompteEnListParamSaisieAssisteeCompteUI(List<ParamSaisieAssisteeCompte> listParamSaisieAssisteeCompte)
        {
            // Groups the stored settings into one UI row per account root. The input is sorted by
            // root so that equal roots are consecutive. A new row starts whenever the root differs
            // from the previous element, and the finished row is appended at that point. Example:
            // 401 (entreprise), 401 (Etalon) and 411 (Standard) give two rows, the first with its
            // entreprise and Etalon parts filled.
            BusinessResult<List<ParamSaisieAssisteeCompteUI>> rListParamSaisieAssisteeCompteUI = new BusinessResult<List<ParamSaisieAssisteeCompteUI>>();
            rListParamSaisieAssisteeCompteUI.Value = new List<ParamSaisieAssisteeCompteUI>();

            ParamSaisieAssisteeCompteUI entiteUI = null;


            // Tri des param saisie assistée par racine de compte dans le but d’optimiser le temps de calcul
            List<ParamSaisieAssisteeCompte> listParamSaisieAssisteeCompteTriee = listParamSaisieAssisteeCompte.OrderBy(param => param.RacineCompte).ToList();

            // Gives one qualification per setting, in the same sorted order, telling whether its
            // dossier is an entreprise, Etalon or Standard source.
            List<DossierQualifie> listDossierQualifie = DonneListeDossierQualifie(listParamSaisieAssisteeCompteTriee);

            foreach (ParamSaisieAssisteeCompte entiteBO in listParamSaisieAssisteeCompteTriee)
            {

                if (entiteUI == null || !string.Equals(entiteUI.RacineCompte, entiteBO.RacineCompte))
                {
                    if (entiteUI != null)
                    {
                        rListParamSaisieAssisteeCompteUI.Value.Add(entiteUI);
                    }

                    // Every new row gets all three levels. The Etalon and Standard flags start
                    // false and the entreprise flag null, so a level with no stored setting reads
                    // as empty.
                    entiteUI = new ParamSaisieAssisteeCompteUI();
                    entiteUI.RacineCompte = entiteBO.RacineCompte;
                    entiteUI.ParamEntreprise = new ParamSaisieAssisteeCompte();
                    entiteUI.ParamEntreprise.LibelleCredit = null;
                    entiteUI.ParamEntreprise.LibelleDebit = null;
                    entiteUI.ParamEntreprise.ValeurObligatoire = null;

                    entiteUI.ParamEtalon = new ParamSaisieAssisteeCompte();
                    entiteUI.ParamEtalon.LibelleCredit = null;
                    entiteUI.ParamEtalon.LibelleDebit = null;
                    entiteUI.ParamEtalon.ValeurObligatoire = false;

                    entiteUI.ParamStandard = new ParamSaisieAssisteeCompte();
                    entiteUI.ParamStandard.LibelleCredit = null;
                    entiteUI.ParamStandard.LibelleDebit = null;
                    entiteUI.ParamStandard.ValeurObligatoire = false;
                }

                // Each qualification whose DossierId equals this setting's dossier copies the
                // setting into the matching level. Several settings from the same dossier give
                // several equal qualifications, which copy the same values again. Any kind other
                // than Entreprise or Etalon lands in ParamStandard.
                foreach (DossierQualifie dossierQualifie in listDossierQualifie)
                {
                    if (GuidHelper.IsEqual(entiteBO.DossierId, dossierQualifie.DossierId))
                    {
                        if (dossierQualifie.TypeDossierChoixEntreprise == TypeDossierChoixEntreprise.Entreprise)
                        {
                            entiteUI.ParamEntreprise.RacineCompte = entiteBO.RacineCompte;
                            entiteUI.ParamEntreprise.LibelleDebit = entiteBO.LibelleDebit;
                            entiteUI.ParamEntreprise.LibelleCredit = entiteBO.LibelleCredit;
                            entiteUI.ParamEntreprise.CommentaireBasEcran = entiteBO.CommentaireBasEcran;
                            entiteUI.ParamEntreprise.DossierId = entiteBO.DossierId;
                        }
                        else if (dossierQualifie.TypeDossierChoixEntreprise == TypeDossierChoixEntreprise.Etalon)
                        {
                            entiteUI.ParamEtalon.RacineCompte = entiteBO.RacineCompte;
                            entiteUI.ParamEtalon.LibelleDebit = entiteBO.LibelleDebit;
                            entiteUI.ParamEtalon.LibelleCredit = entiteBO.LibelleCredit;
                            entiteUI.ParamEtalon.CommentaireBasEcran = entiteBO.CommentaireBasEcran;
                            // A null flag keeps the false default set when the row was created.
                            if (entiteBO.ValeurObligatoire != null)
                            {
                                entiteUI.ParamEtalon.ValeurObligatoire = entiteBO.ValeurObligatoire;
                            }
                            entiteUI.ParamEtalon.DossierId = entiteBO.DossierId;
                        }
                        else
                        {
                            entiteUI.ParamStandard.RacineCompte = entiteBO.RacineCompte;
                            entiteUI.ParamStandard.LibelleDebit = entiteBO.LibelleDebit;
                            entiteUI.ParamStandard.LibelleCredit = entiteBO.LibelleCredit;
                            entiteUI.ParamStandard.CommentaireBasEcran = entiteBO.CommentaireBasEcran;
                            if (entiteBO.ValeurObligatoire != null)
                            {
                                entiteUI.ParamStandard.ValeurObligatoire = entiteBO.ValeurObligatoire;
                            }
                            entiteUI.ParamStandard.DossierId = entiteBO.DossierId;
                        }
                    }
                }
            }

            // EstEnBase is set here for the rows already appended; the last row is not yet in the
            // list and is handled after the loop.
            foreach (ParamSaisieAssisteeCompteUI entiteVisu in rListParamSaisieAssisteeCompteUI.Value)
            {
                AffecterValeurEstEnBase(entiteVisu);
            }

            // No step above adds a message to this result.
            CheckBusinessResult(rListParamSaisieAssisteeCompteUI);

            // La racine de compte qui fait l’objet d’une modification ne sera pas incluse dans la grille dans le cas la boucle n’a pas été interrompue
            if (entiteUI != null)
            {
                // The last group never meets a differing root inside the loop, so it is completed
                // and appended here. An empty input leaves entiteUI null and returns an empty
                // list.
                AffecterValeurEstEnBase(entiteUI);
                rListParamSaisieAssisteeCompteUI.Value.Add(entiteUI);
            }

            return rListParamSaisieAssisteeCompteUI;
        }

        /// <summary>
        /// Affecter la valeur de la propriété EstEnBase de l’entité de visualisation
        /// </summary>
        private void AffecterValeurEstEnBase(ParamSaisieAssisteeCompteUI entiteVisu)
        {
            // A row counts as stored unless the level owned by the current dossier is empty. For
            // entreprise that means both labels and the comment are null; Etalon and Standard also
            // need the flag false. A dossier of neither kind keeps true. The tests use == null, so
            // an empty string still counts as data. Example: Etalon dossier outside Domaine,
            // ParamEtalon texts null, ValeurObligatoire true: EstEnBase stays true.
            entiteVisu.EstEnBase = true;
            if (this.DossierCourant.EstEntreprise)
            {
                if (entiteVisu.ParamEntreprise.LibelleCredit == null && entiteVisu.ParamEntreprise.LibelleDebit == null && entiteVisu.ParamEntreprise.CommentaireBasEcran == null)
                {
                    entiteVisu.EstEnBase = false;
                    return;
                }
            }
            else
            {
                if (this.DossierCourant.EstEtalon && this.DossierCourant.DossierEtalon.PerimetreDossier != TypePerimetre.Domaine)
                {
                    if (entiteVisu.ParamEtalon.LibelleCredit == null && entiteVisu.ParamEtalon.LibelleDebit == null && entiteVisu.ParamEtalon.CommentaireBasEcran == null && entiteVisu.ParamEtalon.ValeurObligatoire == false)
                    {
                        entiteVisu.EstEnBase = false;
                        return;
                    }
                }
                else if (this.DossierCourant.EstEtalon && this.DossierCourant.DossierEtalon.PerimetreDossier == TypePerimetre.Domaine)
                {
                    if (entiteVisu.ParamStandard.LibelleCredit == null && entiteVisu.ParamStandard.LibelleDebit == null && entiteVisu.ParamStandard.CommentaireBasEcran == null && entiteVisu.ParamStandard.ValeurObligatoire == false)
                    {
                        entiteVisu.EstEnBase = false;
                    }
                }
            }
        }

        /// <summary>
        /// Donner la liste des dossiers associés aux ParamCptSaisieAssistée avec la qualification associée
        /// </summary>
        /// <param name="listParamSaisieAssisteeCompteTriee"></param>
        private List<DossierQualifie> DonneListeDossierQualifie(List<ParamSaisieAssisteeCompte> listParamSaisieAssisteeCompteTriee)
        {
            // Returns one qualification per setting in input order, duplicates included. Settings
            // of the current dossier take its own kind; settings of other dossiers are looked up
            // in the current dossier's links to Etalon dossiers.
            List<DossierQualifie> listDossierQualifie = new List<DossierQualifie>();
            DossierQualifie dossierQualifie = null;

            List<LienDossierEtalon> listLienDossierEtalon = this.DossierCourant.ListeLienDossierEtalon;

            foreach (ParamSaisieAssisteeCompte entiteBO in listParamSaisieAssisteeCompteTriee)
            {
                dossierQualifie = new DossierQualifie();
                dossierQualifie.DossierId = entiteBO.DossierId;
                if (GuidHelper.IsEqual(entiteBO.DossierId, this.DossierCourant.Id))
                {
                    if (this.DossierCourant.EstEtalon)
                    {
                        if (this.DossierCourant.DossierEtalon.PerimetreDossier == TypePerimetre.Domaine)
                        {
                            dossierQualifie.TypeDossierChoixEntreprise = TypeDossierChoixEntreprise.Standard;
                        }
                        else
                        {
                            dossierQualifie.TypeDossierChoixEntreprise = TypeDossierChoixEntreprise.Etalon;
                        }
                    }
                    else if (this.DossierCourant.EstEntreprise)
                    {
                        dossierQualifie.TypeDossierChoixEntreprise = TypeDossierChoixEntreprise.Entreprise;
                    }
                }
                else
                {
                    // Every link is scanned with no early exit, so when several links carry the
                    // same DossierEtalonId the last one decides. A dossier found in no link keeps
                    // the enum's default kind.
                    foreach (LienDossierEtalon lienDossierEtalon in listLienDossierEtalon)
                    {
                        // A Domaine perimeter marks the linked dossier as a Standard source and
                        // any other perimeter as an Etalon source, the same rule applied to the
                        // current dossier above.
                        if (GuidHelper.IsEqual(entiteBO.DossierId, lienDossierEtalon.DossierEtalonId) && lienDossierEtalon.PerimetreDossier != TypePerimetre.Domaine)
                        {
                            dossierQualifie.TypeDossierChoixEntreprise = TypeDossierChoixEntreprise.Etalon;
                        }
                        else if (GuidHelper.IsEqual(entiteBO.DossierId, lienDossierEtalon.DossierEtalonId) && lienDossierEtalon.PerimetreDossier == TypePerimetre.Domaine)
                        {
                            dossierQualifie.TypeDossierChoixEntreprise = TypeDossierChoixEntreprise.Standard;
                        }
                    }
                }
                listDossierQualifie.Add(dossierQualifie);
            }

            return listDossierQualifie;
        }

        /// <summary>
        /// Droit de visualiser la colonne DossierEntreprise
        /// </summary>
        public RightType DossierEntrepriseParamCpteVisuRightType
        {
            // Every read calls DonneVisibiliteDossierParamSaisieAssisteeCompte anew and keeps only
            // the entreprise right; nothing is cached. Without a current dossier the column is
            // Hidden.
            get
            {
                RightType dossierEntrepriseParamCpteVisuRightType = RightType.Hidden;
                if (this.DossierCourant != null)
                {
                    RightType visuDossierEntrepriseParamCpte_Entreprise;
                    RightType visuDossierEntrepriseParamCpte_Etalon;
                    RightType visuDossierEntrepriseParamCpte_Standard;

                    ParametragesSaisieAssisteeUIRules.DonneVisibiliteDossierParamSaisieAssisteeCompte(this.DossierCourant, out visuDossierEntrepriseParamCpte_Entreprise, out visuDossierEntrepriseParamCpte_Etalon, out visuDossierEntrepriseParamCpte_Standard);

                    dossierEntrepriseParamCpteVisuRightType = visuDossierEntrepriseParamCpte_Entreprise;
                }

                return dossierEntrepriseParamCpteVisuRightType;
            }
        }

        /// <summary>
        /// Droit de visualiser la colonne DossierEtalon
        /// </summary>
        public RightType DossierEtalonParamCpteVisuRightType
        {
            // Same computation as the entreprise visibility, keeping the Etalon right instead.
            get
            {
                RightType dossierEtalonParamCpteVisuRightType = RightType.Hidden;
                if (this.DossierCourant != null)
                {
                    RightType visuDossierEntrepriseParamCpte_Entreprise;
                    RightType visuDossierEntrepriseParamCpte_Etalon;
                    RightType visuDossierEntrepriseParamCpte_Standard;

                    ParametragesSaisieAssisteeUIRules.DonneVisibiliteDossierParamSaisieAssisteeCompte(this.DossierCourant, out visuDossierEntrepriseParamCpte_Entreprise, out visuDossierEntrepriseParamCpte_Etalon, out visuDossierEntrepriseParamCpte_Standard);

                    dossierEtalonParamCpteVisuRightType = visuDossierEntrepriseParamCpte_Etalon;
                }

                return dossierEtalonParamCpteVisuRightType;
            }
        }

        /// <summary>
        /// Droit de visualiser la colonne DossierStandard
        /// </summary>
        public RightType DossierStandardParamCpteVisuRightType
        {
            // Same computation again, keeping the Standard right.
            get
            {
                RightType dossierStandardParamCpteVisuRightType = RightType.Hidden;
                if (this.DossierCourant != null)
                {
                    RightType visuDossierEntrepriseParamCpte_Entreprise;
                    RightType visuDossierEntrepriseParamCpte_Etalon;
                    RightType visuDossierEntrepriseParamCpte_Standard;

                    ParametragesSaisieAssisteeUIRules.DonneVisibiliteDossierParamSaisieAssisteeCompte(this.DossierCourant, out visuDossierEntrepriseParamCpte_Entreprise, out visuDossierEntrepriseParamCpte_Etalon, out visuDossierEntrepriseParamCpte_Standard);

                    dossierStandardParamCpteVisuRightType = visuDossierEntrepriseParamCpte_Standard;
                }

                return dossierStandardParamCpteVisuRightType;
            }
        }

        /// <summary>
        /// Droit de visualiser la colonne DossierEtalon
        /// </summary>
        public RightType VODossierEtalonParamCpteVisuRightType
        {
            // Hidden by default, and ReadOnly when the Etalon column is visible read-only. It
            // becomes Update when the current dossier is itself an Etalon outside the Domaine
            // perimeter, which overrides the read-only case.
            get
            {
                RightType radiVODossierEtalonParamCpteVisuRightType = RightType.Hidden;

                if (this.DossierEtalonParamCpteVisuRightType == RightType.ReadOnly)
                {
                    radiVODossierEtalonParamCpteVisuRightType = RightType.ReadOnly;
                }

                if (this.DossierCourant != null && this.DossierCourant.EstEtalon && this.DossierCourant.DossierEtalon.PerimetreDossier != TypePerimetre.Domaine)
                {
                    radiVODossierEtalonParamCpteVisuRightType = RightType.Update;
                }

                return radiVODossierEtalonParamCpteVisuRightType;
            }
        }

        /// <summary>
        /// Droit de visualiser la colonne DossierStandard
        /// </summary>
        public RightType VODossierStandardParamCpteVisuRightType
        {
            // Hidden by default, and ReadOnly when the Standard column is visible read-only. It
            // becomes Update when the current dossier is an Etalon with a Domaine perimeter,
            // overriding the read-only case.
            get
            {
                RightType radiVODossierStandardParamCpteVisuRightType = RightType.Hidden;

                if (this.DossierStandardParamCpteVisuRightType == RightType.ReadOnly)
                {
                    radiVODossierStandardParamCpteVisuRightType = RightType.ReadOnly;
                }

                if (this.DossierCourant != null && this.DossierCourant.EstEtalon && this.DossierCourant.DossierEtalon.PerimetreDossier == TypePerimetre.Domaine)
                {
                    radiVODossierStandardParamCpteVisuRightType = RightType.Update;
                }

                return radiVODossierStandardParamCpteVisuRightType;
            }
        }

        /// <summary>
        /// Droit de modifier la colonne DossierEntreprise
        /// </summary>
        public RightType DossierEntrepriseParamCpteModifRightType
        {
            // Starts from the visibility right and raises it to Update only for an entreprise
            // dossier; for other dossiers the edit right equals whatever visibility the UI rules
            // returned.
            get
            {
                RightType dossierEntrepriseParamCpteModifRightType = this.DossierEntrepriseParamCpteVisuRightType;
                if (this.DossierCourant != null && this.DossierCourant.EstEntreprise)
                {
                    dossierEntrepriseParamCpteModifRightType = RightType.Update;
                }
                return dossierEntrepriseParamCpteModifRightType;
            }
        }

        /// <summary>
        /// Droit de modifier la colonne DossierEtalon
        /// </summary>
        public RightType DossierEtalonParamCpteModifRightType
        {
            // Starts from the Etalon visibility and raises it to Update only for an Etalon dossier
            // outside the Domaine perimeter.
            get
            {
                RightType dossierEtalonParamCpteModifRightType = this.DossierEtalonParamCpteVisuRightType;
                if (this.DossierCourant != null && this.DossierCourant.EstEtalon)
                {
                    if (this.DossierCourant.DossierEtalon.PerimetreDossier != TypePerimetre.Domaine)
                    {
                        dossierEtalonParamCpteModifRightType = RightType.Update;
                    }
                }
                return dossierEtalonParamCpteModifRightType;
            }
        }

        /// <summary>
        /// Droit de modifier la colonne DossierStandrd
        /// </summary>
        public RightType DossierStandardParamCpteModifRightType
        {
            // Starts from the Standard visibility and raises it to Update only for an Etalon
            // dossier whose perimeter is Domaine.
            get
            {
                RightType dossierStandardCpteModifRightType = this.DossierStandardParamCpteVisuRightType;
                if (this.DossierCourant != null && this.DossierCourant.EstEtalon)
                {
                    if (this.DossierCourant.DossierEtalon.PerimetreDossier == TypePerimetre.Domaine)
                    {
                        dossierStandardCpteModifRightType = RightType.Update;
                    }
                }
                return dossierStandardCpteModifRightType;
            }
        }

        /// <summary>
        /// Le dossier courant
        /// </summary>
        private Dossier DossierCourant
        {
            get
            {
                // Loaded once from the dossier id of the default entry context, then cached. On
                // failure the field stays null and IsCriticalState is set, so each later read
                // attempts the load again.
                if (_dossierCourant == null)
                {
                    BusinessResult<Dossier> rDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, NiveauContenuDossier.Intacte);
                    if (rDossier.IsSuccess && rDossier.Value != null)
                    {
                        _dossierCourant = rDossier.Value;
                    }
                    else
                    {
                        this.IsCriticalState = true;
                    }
                    // The load's messages are reported whether it succeeded or not.
                    CheckBusinessResult(rDossier);
                }
                return _dossierCourant;
            }
        }
        private Dossier _dossierCourant;

        /// <summary>
        /// Tester si la grille est vide
        /// </summary>
        [DependOn("CurrentItems.Count")]
        public RightType EstToutEfface
        {
            get
            {
                // ReadOnly when the grid has no rows, Update otherwise; the DependOn attribute
                // ties this value to CurrentItems.Count.
                if (this.CurrentItems.Count == 0)
                {
                    return RightType.ReadOnly;
                }
                return RightType.Update;
            }
        }
    }
}

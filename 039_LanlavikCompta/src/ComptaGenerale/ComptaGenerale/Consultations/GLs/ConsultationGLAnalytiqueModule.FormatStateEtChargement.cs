/*
 * Saves and restores the filter settings and grid layouts of the analytic general ledger
 * consultation, and adjusts display, rights and editing around each load. Two layouts are kept in
 * the fields _formatStateAnalytique and _formatStateStockAppro, and ModeAffichageCourant picks
 * which one is shown. On saving, both are merged into one MainFormatState, each under its own grid
 * name. On loading, that state is copied twice and each copy renames its own element to the shared
 * grid name. Helpers at the end flatten fused rows and rebuild original movements from their split
 * lines.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Diagnostics;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;
using CstVueFiltreGL = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Constantes.CstVueFiltreGL;
using CstVueCodeFenetre = Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes.CstVueCodeFenetre;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    public partial class ConsultationGLAnalytiqueModule : ConsultationGLModuleBase, IConsultationMvtUIIntegrationUnCompte
    {
        /// <summary>
        /// The base entries are written first and the analytic ones are appended. Enum filters are
        /// stored through GetNumericValue. Dictionary.Add throws on an existing key, so these five
        /// keys must differ from any key the base writes.
        /// </summary>
        protected override void CompleterDonneesFiltreASauvegarder(Dictionary<String, String> dictionnaireDonnees)
        {
            base.CompleterDonneesFiltreASauvegarder(dictionnaireDonnees);

            dictionnaireDonnees.Add(CstVueFiltreGL.ZoneSvgSelectionEtatAffectationAnalytique, VueHelper.Serialiser(SelectionEtatAffectationAnalytique.GetNumericValue()));
            dictionnaireDonnees.Add(CstVueFiltreGL.ZoneSvgRegrouperParActivite, VueHelper.Serialiser(Filtres.FiltresGrandLivre.FiltresGLAnalytique.RegrouperParActivite));
            dictionnaireDonnees.Add(CstVueFiltreGL.ZoneSvgEtatCompteStockAppros, VueHelper.Serialiser(Filtres.FiltresGrandLivre.FiltresGLAnalytique.FiltreEtatCompteStockAppro.GetNumericValue()));
            dictionnaireDonnees.Add(CstVueFiltreGL.ZoneSvgEstGestionStockApproActivee, VueHelper.Serialiser(Filtres.FiltresGrandLivre.FiltresGLAnalytique.EstGestionStockApproActivee));
            dictionnaireDonnees.Add(CstVueFiltreGL.ZoneSvgVentilerParActivite, VueHelper.Serialiser(Filtres.FiltresGrandLivre.FiltresGLAnalytique.VentilerParActivite));
        }

        protected override FiltreConsultationMvt CreerInstanceFiltrePourChargement()
        {
            FiltreConsultationMvt fltr = base.CreerInstanceFiltrePourChargement();
            // The &= keeps stock management on only if it was already on and the account has a
            // stock parameter line. For example, a saved true with a null
            // LigneParamStocksApproGLCompte becomes false.
            fltr.FiltresGrandLivre.FiltresGLAnalytique.EstGestionStockApproActivee &= LigneParamStocksApproGLCompte != null;
            fltr.FiltresGrandLivre.FiltresGLAnalytique.CompteLieStockMagasinId = CompteLieStockMagasinId;
            fltr.FiltresGrandLivre.FiltresGLAnalytique.CompteLieStockEnCoursId = CompteLieStockEnCoursId;

            return fltr;
        }

        protected override string ObtenirCodeFenetre() => CstVueCodeFenetre.ConsultationGLAnalytique;

        /// <summary>
        /// A null mfParDefaut means nothing was saved, so both layouts are built from their default
        /// column definitions. Otherwise each layout gets its own deep copy, so that changing one
        /// does not change the other. In each copy, the element saved under that grid's specific
        /// name is renamed to FORMATSTATENAMEDataGridMvt.
        /// </summary>
        protected override MainFormatState ConstruireMainFormatState(MainFormatState mfParDefaut)
        {
            if (mfParDefaut == null)
            {
                _formatStateAnalytique = CreerFormatStateGrilleMvt(ConsultationMvtFormatStateParDefautManager.DefinirColonnesFormatStateParDefautGLAnalytique);
                _formatStateStockAppro = CreerFormatStateGrilleMvt(ConsultationMvtFormatStateParDefautManager.DefinirColonnesFormatStateParDefautGLAnalytiqueStockAppro);
            }
            else
            {
                _formatStateAnalytique = mfParDefaut.DeepCopy();
                VueHelper.RenommerElement(_formatStateAnalytique, FORMATSTATENAMEDataGridMvtAna, FORMATSTATENAMEDataGridMvt);
                VueHelper.SupprimerToutSauf(_formatStateAnalytique, FORMATSTATENAMEDataGridMvtStockAppro);

                _formatStateStockAppro = mfParDefaut.DeepCopy();
                VueHelper.RenommerElement(_formatStateStockAppro, FORMATSTATENAMEDataGridMvtStockAppro, FORMATSTATENAMEDataGridMvt);
                VueHelper.SupprimerToutSauf(_formatStateStockAppro, FORMATSTATENAMEDataGridMvtAna);
            }

            // If the current mode matches neither case, mfParDefaut is returned as it came in,
            // which may be null.
            switch (ModeAffichageCourant)
            {
                case ModeAffichageGLAnalytique.Analytique:
                    mfParDefaut = _formatStateAnalytique;
                    break;
                case ModeAffichageGLAnalytique.StockAppro:
                    mfParDefaut = _formatStateStockAppro;
                    break;
            }

            return mfParDefaut;
        }

        /// <summary>
        /// SauvegarderFormatStateCourant runs before the fields are read. The merged state is then
        /// reduced with FORMATSTATENAMEDataGridMvt, and each layout that exists is added under its
        /// specific name. A field that is still null, for example because ConstruireMainFormatState
        /// never ran, is skipped.
        /// </summary>
        protected override MainFormatState ConstruireFormatStateAvantSauvegarde(MainFormatState mfCourant)
        {
            SauvegarderFormatStateCourant();
            VueHelper.SupprimerToutSauf(mfCourant, FORMATSTATENAMEDataGridMvt);

            if (_formatStateAnalytique != null)
            {
                ConstruireFormatStateGrilleMvtAvantSauvegarde(mfCourant, _formatStateAnalytique, FORMATSTATENAMEDataGridMvtAna);
            }

            if (_formatStateStockAppro != null)
            {
                ConstruireFormatStateGrilleMvtAvantSauvegarde(mfCourant, _formatStateStockAppro, FORMATSTATENAMEDataGridMvtStockAppro);
            }

            return mfCourant;
        }

        protected override void FaireAvantChargerConsultation()
        {
            base.FaireAvantChargerConsultation();

            // Si le paramétrage ne peut pas encore se faire en attente de la fin du chargement de la consultation
            if (ParamStockApproGL != null)
            {
                // The stock parameter is already available, so the format state can be updated now
                // instead of being deferred.
                MettreAJourFormatState();
            }
            else
            {
                // Permet de s'assurer qu'on appel OnModeAffichageGLAnalytiqueChanged() au chargement de la GL
                System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => OnModeAffichageGLAnalytiqueChanged(true)), System.Windows.Threading.DispatcherPriority.Loaded);
            }

            // The normal side of the account is only needed in stock mode. If the business result
            // fails, SensNormalCompte keeps its previous value.
            if (ModeAffichageCourant == ModeAffichageGLAnalytique.StockAppro)
            {
                BusinessResult<SensMontant> result = ConsultationGLAnalytiqueUIRules.ObtenirSensNormalCompte(Compte, this);

                if (CheckBusinessResult(result))
                {
                    this.SensNormalCompte = result.Value;
                }
            }

            // Runs in every mode and whichever branch above was taken, so the linked stock account
            // ids are set before the filter is used.
            ValoriserCompteLieStockAppro(this.Filtres);
        }

        protected override void FaireApresChargerConsultation()
        {
            base.FaireApresChargerConsultation();

            // With no account, the column rights are left as they are. Otherwise an activity
            // column can be updated only in Analytique mode and only when its axis is visible on
            // the account; in every other case it is read-only.
            if (Compte != null)
            {
                foreach (var kvp in ColonnesActivite)
                {
                    if (ModeAffichageCourant == ModeAffichageGLAnalytique.Analytique && ParamSaisieAffectationRules.EstAxeVisibleSurCompte(kvp.Key, Compte))
                    {
                        FunctionManager.SetOverrideRightType(kvp.Value, RightType.Update);
                    }
                    else
                    {
                        FunctionManager.SetOverrideRightType(kvp.Value, RightType.ReadOnly);
                    }
                }
            }

            var fltr = DernierFiltreGLAnalytiqueApplique;
            // The grid stays editable only when the last applied filter neither groups by activity
            // nor has ventilation by activity active. Either one makes it read-only.
            EstPossibleModifierGrille = !fltr.RegrouperParActivite && !EstModeVentilerParActiviteActif;
        }

        protected override void MiseAJourParamAffichage(DateTime datefinConsultation)
        {
            // The base settings are applied first, so the analytic rules then set column
            // visibility and labels from the mode, the stock parameter line and the folder type.
            base.MiseAJourParamAffichage(datefinConsultation);

            ConsultationGLAnalytiqueUIRules.DefinirVisibiliteColonnes(CurrentEntity.ParamAffichage, LigneParamStocksApproGLCompte, ModeAffichageCourant);
            ConsultationGLAnalytiqueUIRules.DefinirLibelleColonnesEtCommandes(CurrentEntity.ParamAffichage, LigneParamStocksApproGLCompte, ModeAffichageCourant, InstanceFor<ContextDossierCourant>().TypeDossier);

            MettreAjourFormatAssietteStockAppro();
        }

        #region Contextual menu actions

        /// <summary>
        /// A movement row never reaches the base viewer. It opens the free-movement edit when the
        /// rules allow changing the selected lines, and otherwise does nothing. Any other row, or
        /// no current row, falls back to the base behaviour.
        /// </summary>
        public override void AfficherVisionneuseEcriture()
        {
            if (ListeLigneConsultation.IsNotNullOrEmpty() && ListeLigneConsultation.CurrentItem != null)
            {
                var imodel = ListeLigneConsultation.CurrentItem;

                if (imodel.Etat == Consultations.Enumerations.Etat.Mouvement)
                {
                    if (CurrentItem is not null && CurrentItem.ListeMvt.IsNotNullOrEmpty() && CurrentItem.ListeMvt.SelectedItems.IsNotNullOrEmpty()
                        && ConsultationGLAnalytiqueUIRules.EstPossibleSupprimerOuModifierMvtLibre(ModeAffichageCourant,
                                DernierFiltreGLAnalytiqueApplique, CurrentItem.ListeMvt.SelectedItems.Select(l => l.UpdatingEntity).ToList(), EstModuleStockPeriodeCompleteConsultationClos ?? false))
                    {
                        ModifierMouvementLibre();
                    }
                    return;
                }
            }
            base.AfficherVisionneuseEcriture();
        }

        #endregion

        #region Notification

        /// <summary>
        /// Indique les messages à écouter.
        /// </summary>
        protected override void RenseignerTypesMessageAEcouter()
        {
            // Pour le paramétrage des stocks
            NotificationManager.TypesMessageAEcouter = TypeMessageNotification.Ecriture | TypeMessageNotification.Compte | TypeMessageNotification.ParamStocksApproGl;
        }
        #endregion

        /// <summary>
        /// Only Analytique mode saves the assignment axes. Any other mode saves just the base and
        /// the operation.
        /// </summary>
        protected override NiveauContenuMouvement DonnerNiveauContenuMouvementSauvegarde()
        {
            if (ModeAffichageCourant == ModeAffichageGLAnalytique.Analytique)
            {
                return NiveauContenuMouvement.AvecAssietteOperationAvecAxesAfectation;
            }
            else
            {
                return NiveauContenuMouvement.AvecAssietteOperation;
            }
        }

        #region Surcharge de methodes

        /// <summary>
        /// Rows whose Etat is null are kept as they are, Fusion rows are replaced by their merged
        /// lines, and rows in any other state are dropped. For example, [null row, Fusion(a, b),
        /// Mouvement row] gives [null row, a, b].
        /// </summary>
        private static IEnumerable<LigneConsultationMvtUI> FiltrerMouvementsSansLigneSaisieEtSansLigneFusion(IEnumerable<LigneConsultationMvtUI> listeLigneConsultationMvtUI)
        {
            List<LigneConsultationMvtUI> listeLigneFiltrees = new List<LigneConsultationMvtUI>();

            foreach (var l in listeLigneConsultationMvtUI)
            {
                if (l.Etat == null)
                {
                    listeLigneFiltrees.Add(l);
                }
                if (l.Etat == Consultations.Enumerations.Etat.Fusion)
                {
                    listeLigneFiltrees.AddRange(l.ListeLigneFusionnee);
                }
            }

            return listeLigneFiltrees;
        }

        /// <summary>
        /// The predicate filters the top-level null-state rows and the lines inside each Fusion
        /// row, but not the Fusion row itself. All top-level rows come first, followed by the fused
        /// lines in Fusion-row order.
        /// </summary>
        private static IEnumerable<LigneConsultationMvtUIView> FiltrerMouvementsSansLigneSaisieEtSansLigneFusion(ListView<LigneConsultationMvtUIView> listeLigneConsultationMvtUIView, Func<LigneConsultationMvtUIView, bool> donnerFiltre)
        {
            var l = new List<LigneConsultationMvtUIView>();

            foreach (var mvt in listeLigneConsultationMvtUIView.Where(donnerFiltre))
            {
                if (mvt.Etat == null)
                {
                    l.Add(mvt);
                }
            }

            foreach (var mvt in listeLigneConsultationMvtUIView.Where(l => l.Etat == Consultations.Enumerations.Etat.Fusion))
            {
                l.AddRange(mvt.ListeLigneFusionnee.Where(donnerFiltre));
            }

            return l;
        }

        /// <summary>
        /// Each modified split line triggers one rebuild per distinct movement id, using every
        /// split line with that id, including the unmodified ones. For example, lines A1, A2 and B
        /// with only A2 modified rebuild A from A1 and A2 and leave B out. A movement whose
        /// activity load or rebuild fails is left out of the result.
        /// </summary>
        private IEnumerable<LigneConsultationMvtUI> ObtenirMouvementsOrigineModifiesAPartirMouvementsEclates()
        {
            List<LigneConsultationMvtUI> list = new();

            // Pour l’ensemble des mouvements filles modifiés
            foreach (var mouvementId in CurrentItem.ListeMvt.Where(l => l.IsModified).Select(l => l.Id).Distinct())
            {
                var l = CurrentItem.ListeMvt.Where(l => l.Id.Equals(mouvementId)).Select(l => l.UpdatingEntity);

                // First throws if no line in lignesAvantEclatement has this id, so every modified
                // id must come from a line captured before the split.
                var mv = lignesAvantEclatement.Where(l => l.Id.Equals(mouvementId)).First();

                // The exercise is read from the movement's entry because the stock axis and the
                // activity list both depend on it.
                var exercice = DataProvider.GetEcriture(mv.EcritureId).ExerciceId;

                Guid idAxeStock = DonnerAxeStockApprosId(exercice);
                var resultActivites = ChargerListeActivite(this.DossierId, exercice, idAxeStock);

                if (CheckBusinessResult(resultActivites))
                {
                    // The rebuild uses the account's normal side, the folder's rounding decimals
                    // and the ventilation type from the stock parameter line.
                    var res = ConsultationGLAnalytiqueUIRules.ActualiserMouvementDepuisMouvementsEclates(mv, l, idAxeStock, resultActivites.Value,
                        SensNormalCompte, InstanceFor<ContextDossierCourant>().NombreDecimalesArrondiMontant, LigneParamStocksApproGLCompte.TypeVentilationStocks);

                    if (CheckBusinessResult(res))
                    {
                        list.Add(res.Value);
                    }
                }
            }

            return list;
        }
        #endregion
    }
}

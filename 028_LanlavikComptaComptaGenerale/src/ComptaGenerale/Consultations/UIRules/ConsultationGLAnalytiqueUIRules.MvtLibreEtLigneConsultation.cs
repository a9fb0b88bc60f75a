/*
 * Holds the rules for free movements, the consultation lines in state Saisie, in the analytic
 * general ledger consultation. Predicates decide whether such a movement may be added, modified or
 * deleted, and whether the filters cover every movement of a period or exercise. Other methods
 * copy editable values between two free lines and complete a line with its linked-account origin
 * and one empty analytic affectation per axis. They also create the consultation entry a new line
 * points to, and pick the stock account to show from the stock/appro parameter lines. State is
 * shared only through the objects passed in, plus one static decimal count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Data;

#pragma warning disable 1591 // Désactive les avertissements XML manquants

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    /// <summary>Classe partielle ConsultationGLAnalytiqueUIRules.</summary>
    public partial class ConsultationGLAnalytiqueUIRules
    {
        #region Méthodes privées

        /// <summary>
        /// Builds a stock/appro movement with a fresh Guid key. The ventilation from the parameter
        /// line is set first, and the axis and modifiability are completed after it, on the same
        /// object.
        /// </summary>
        private static InfosMvtStockApproUI InitialiserMvtStockApproMvtLibre(LigneParamStocksApproGL ligneParamStocksApproGL, Guid axeStockApproId, bool estAffectationModifiable)
        {
            InfosMvtStockApproUI ligneMvtStockApproUI = new InfosMvtStockApproUI { Key = Guid.NewGuid() };
            DefinirVentilationMvtLibre(ligneMvtStockApproUI, ligneParamStocksApproGL);
            CompleterMvtStockAppro(ligneMvtStockApproUI, axeStockApproId, estAffectationModifiable);
            return ligneMvtStockApproUI;
        }

        #endregion Méthodes privées

        #region Méthodes publiques

        /// <summary>
        /// Both lines must be free movements, otherwise an ArgumentException names the faulty
        /// parameter. Only date, label, debit amount and both quantities are copied, so the
        /// destination keeps its own identity, account and entry.
        /// </summary>
        public static void CopierDonneesMvtLibre(LigneConsultationMvtUI ligneConsultationMvtUISource, LigneConsultationMvtUI ligneConsultationMvtUIDestination)
        {
            #region Contrôles en entrées

            if (ligneConsultationMvtUISource.Etat != Enumerations.Etat.Saisie)
            {
                throw new ArgumentException("La ligneConsultationMvtUISource doit être un Mouvement Libre (Etat = Saisie)", "ligneConsultationMvtUISource");
            }
            if (ligneConsultationMvtUIDestination.Etat != Enumerations.Etat.Saisie)
            {
                throw new ArgumentException("La ligneConsultationMvtUIDestination doit être un Mouvement Libre (Etat = Saisie)", "ligneConsultationMvtUIDestination");
            }

            #endregion Contrôles en entrées

            #region Copies des propriétés

            // Recop Date, Libellé, Montant, Qte 1 & 2
            ligneConsultationMvtUIDestination.Date = ligneConsultationMvtUISource.Date;
            ligneConsultationMvtUIDestination.Libelle = ligneConsultationMvtUISource.Libelle;
            ligneConsultationMvtUIDestination.MontantDebit = ligneConsultationMvtUISource.MontantDebit;
            ligneConsultationMvtUIDestination.Quantite1 = ligneConsultationMvtUISource.Quantite1;
            ligneConsultationMvtUIDestination.Quantite2 = ligneConsultationMvtUISource.Quantite2;

            #endregion Copies des propriétés

            #region Recalcule PériodeId & PériodeCode

            // Runs after the copies so the period data is derived from the destination's updated
            // values rather than its old ones.
            ConsultationMvtUITransformation.ValoriserDonneesPeriodeConsultation(ligneConsultationMvtUIDestination);

            #endregion Recalcule PériodeId & PériodeCode
        }

        /// <summary>
        /// True only when all of these hold: the display mode is StockAppro, the stock module is
        /// not closed, filters exist and are not grouped by activity, and ventilation by activity
        /// is off. A null filter short-circuits to false before EstModeVentilerParActivite would
        /// read it.
        /// </summary>
        public static bool EstPossibleAjouterMvtLibre(
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration.ModeAffichageGLAnalytique modeAffichageGLAnalytique,
            FiltresConsultationMvtGLAnalytique filtresConsultationMvtGLAnalytique,
            bool estModuleStockClos)
        {
            return modeAffichageGLAnalytique == GLs.ConsultationGL.Enumeration.ModeAffichageGLAnalytique.StockAppro &&
                   !estModuleStockClos &&
                   (filtresConsultationMvtGLAnalytique is not null && !filtresConsultationMvtGLAnalytique.RegrouperParActivite) &&
                   !EstModeVentilerParActivite(filtresConsultationMvtGLAnalytique);
        }

        /// <summary>
        /// Same conditions as for adding, plus exactly one selected line in state Saisie. For
        /// example, two selected free lines give false, and so does one selected line whose Etat is
        /// null or any other state.
        /// </summary>
        public static bool EstPossibleSupprimerOuModifierMvtLibre(
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGL.Enumeration.ModeAffichageGLAnalytique modeAffichageGLAnalytique,
            FiltresConsultationMvtGLAnalytique filtresConsultationMvtGLAnalytique,
            List<LigneConsultationMvtUI> listeLigneConsultationMvtUISelectionnee,
            bool estModuleStockClos)
        {
            return modeAffichageGLAnalytique == GLs.ConsultationGL.Enumeration.ModeAffichageGLAnalytique.StockAppro &&
                   filtresConsultationMvtGLAnalytique is not null && !filtresConsultationMvtGLAnalytique.RegrouperParActivite &&
                   !EstModeVentilerParActivite(filtresConsultationMvtGLAnalytique) &&
                   !estModuleStockClos &&
                   listeLigneConsultationMvtUISelectionnee.Count == 1 &&
                   listeLigneConsultationMvtUISelectionnee[0].Etat is not null &&
                   listeLigneConsultationMvtUISelectionnee[0].Etat == Enumerations.Etat.Saisie;
        }

        /// <summary>
        /// A free line with no debit amount yet counts as just created. Once any amount is set,
        /// even 0, it no longer does.
        /// </summary>
        public static bool EstMvtLibreToutJusteCree(LigneConsultationMvtUI ligneConsultationMvtUI)
        {
            return ligneConsultationMvtUI.Etat == Enumerations.Etat.Saisie && ligneConsultationMvtUI.MontantDebit == null;
        }

        /// <summary>
        /// This overload never adds an error, so the returned result is always empty.
        /// </summary>
        public static BusinessResult CompleterLigneConsultationUI(LigneConsultationMvtUI ligne, string compte)
        {
            BusinessResult erreurs = new BusinessResult();
            {
                // The line counts as linked whenever its account text differs from the one given,
                // using ordinal comparison, so two nulls are equal. When not linked,
                // OrigineCompteLie keeps its previous value.
                ligne.EstCompteLie = !string.Equals(ligne.Compte, compte);
                if (ligne.EstCompteLie)
                {
                    ligne!.OrigineCompteLie = Enumerations.OrigineCompteLie.PlanComptable;
                }
            }

            return erreurs;
        }

        /// <summary>
        /// Unlike the overload above, this one trusts the EstCompteLie already on the line and
        /// refines its origin from the integration's stock account ids. It then rebuilds the
        /// analytic affectations for the line's exercise.
        /// </summary>
        public static BusinessResult CompleterLigneConsultationUI(LigneConsultationMvtUI ligne,
                                                                  SensMontant sensNormalCompte,
                                                                  ModeAffichageGLAnalytique modeAffichageCourant,
                                                                  Func<System.Guid, bool> donnerEstAffectationModifiable,
                                                                  bool estVentilationModifiable,
                                                                  short nombreDecimalesArrondiMontant,
                                                                  IConsultationMvtUIIntegrationUnCompte consultationMvtUIIntegration)
        {
            BusinessResult erreurs = new BusinessResult();
            {
                if (ligne.EstCompteLie)
                {
                    // PlanComptable is the default origin. The magasin id is tested before the
                    // en-cours id, so if both ids were equal the origin would be StockMagasin.
                    ligne!.OrigineCompteLie = Enumerations.OrigineCompteLie.PlanComptable;

                    if (GuidHelper.IsEqual(ligne!.CompteId, consultationMvtUIIntegration.CompteLieStockMagasinId))
                    {
                        ligne!.OrigineCompteLie = Enumerations.OrigineCompteLie.StockMagasin;
                    }
                    else if (GuidHelper.IsEqual(ligne!.CompteId, consultationMvtUIIntegration.CompteLieStockEnCoursId))
                    {
                        ligne!.OrigineCompteLie = Enumerations.OrigineCompteLie.StockEnCours;
                    }
                }

                // The line's entry supplies the exercise, and the axes listed are those of that
                // exercise.
                EcritureConsultationMvtUI ecritureConsultationMvtUI = consultationMvtUIIntegration.ObtenirEcritureUI(ligne.EcritureId);
                List<Axe> listeAxe = consultationMvtUIIntegration.DonnerListeAxe(ecritureConsultationMvtUI.ExerciceId).ToList();

                // Any previous affectations are replaced. Each axis gets one empty affectation,
                // whose modifiability comes from the delegate for that axis id.
                ligne.AffectationsAnalytique = new List<Analytiques.AffectationAnalytiqueMvtUI>();
                foreach (Axe axe in listeAxe)
                {
                    Analytiques.AffectationAnalytiqueMvtUI affectationAnalytiqueMvtUItemp = new Analytiques.AffectationAnalytiqueMvtUI
                    {
                        AxeId = axe.Id,
                        ListeAffectations = new List<Analytiques.LigneAffectationAnalytique>(),
                        EstModifiable = donnerEstAffectationModifiable(axe.Id)
                    };

                    ligne.AffectationsAnalytique.Add(affectationAnalytiqueMvtUItemp);
                }

                // Only in StockAppro mode are stock/appro details added. Their errors are merged
                // into the result, so a failure there is reported rather than thrown.
                if (modeAffichageCourant == GLs.ConsultationGL.Enumeration.ModeAffichageGLAnalytique.StockAppro)
                {
                    // on a besoin de l'axe
                    Guid axeId = consultationMvtUIIntegration.DonnerAxeStockApprosId(ecritureConsultationMvtUI.ExerciceId);

                    erreurs.Merge(DefinirInfosMvtStockAppro(ligne,
                                                            ecritureConsultationMvtUI,
                                                            consultationMvtUIIntegration.LigneParamStocksApproGLCompte,
                                                            axeId,
                                                            sensNormalCompte,
                                                            donnerEstAffectationModifiable.Invoke(axeId),
                                                            estVentilationModifiable,
                                                            nombreDecimalesArrondiMontant,
                                                            consultationMvtUIIntegration));
                }
            }

            return erreurs;
        }

        /// <summary>Retourne vrai si le mode ventiler par activité est actif.</summary>
        public static bool EstModeVentilerParActivite(FiltreConsultationMvt filtre)
        {
            // Only a GL analytique filter is checked further. The short-circuit keeps the nested
            // GL analytique filters from being read for other filter kinds.
            return (FiltreConsultationMvtGLRules.EstFiltreGLAnalytique(filtre) && EstModeVentilerParActivite(filtre.FiltresGrandLivre.FiltresGLAnalytique));
        }

        /// <summary>Retourne vrai si le mode ventiler par activité est actif.</summary>
        public static bool EstModeVentilerParActivite(FiltresConsultationMvtGLAnalytique filtre)
        {
            // Both conditions are required: ventilating by activity has no effect unless
            // stock/appro management is enabled.
            return filtre.EstGestionStockApproActivee && filtre.VentilerParActivite;
        }

        /// <summary>
        /// Crée une écriture de consultation et l'associe au mouvement.
        /// </summary>
        public static EcritureConsultationMvtUI CreerEcritureConsultationMvtUI(
            LigneConsultationMvtUI ligneConsultationMvtUI,
            Guid dossierId,
            Guid exerciceId,
            Guid periodeId)
        {
            // The entry gets a new Guid, which is written into the line's EcritureId so the line
            // refers to this entry. The line's previous EcritureId is overwritten.
            EcritureConsultationMvtUI ecritureConsultationMvtUI = new EcritureConsultationMvtUI();
            ecritureConsultationMvtUI.DossierId = dossierId;
            ecritureConsultationMvtUI.ExerciceId = exerciceId;
            ecritureConsultationMvtUI.PeriodeId = periodeId;
            ecritureConsultationMvtUI.Id = Guid.NewGuid();
            ligneConsultationMvtUI.EcritureId = ecritureConsultationMvtUI.Id;

            return ecritureConsultationMvtUI;
        }

        /// <summary>Retourne si les mouvements sur les périodes sont disponibles.</summary>
        public static bool SontTousMouvementsPeriodePresents(bool estConsultationPeriodeComplete, FiltresConsultationMvtGLAnalytique filtresConsultationMvtGLAnalytique)
        {
            // Requires a complete period, no grouping by activity and no activity range. If any
            // one of these is missing, the period's movements are not taken as all present.
            return estConsultationPeriodeComplete &&
                   !filtresConsultationMvtGLAnalytique.RegrouperParActivite &&
                   EstFiltreGLAnalytiqueSansFiltresActivites(filtresConsultationMvtGLAnalytique);
        }

        /// <summary>Retourne si les mouvements analytiques sur l'exercice sont disponibles.</summary>
        public static bool SontTousMouvementsExercicePresents(FiltresConsultationMvtGLAnalytique filtresConsultationMvtGLAnalytique)
        {
            // Unlike the period check, grouping by activity does not matter here. Only a complete
            // exercise and the absence of an activity range count.
            return filtresConsultationMvtGLAnalytique.EstConsultationExerciceComplet &&
                   EstFiltreGLAnalytiqueSansFiltresActivites(filtresConsultationMvtGLAnalytique);
        }

        /// <summary>Vérifie que les filtres ActiviteDebut ET ActiviteFin ne sont pas renseignés.</summary>
        /// <param name="filtresConsultationMvtGLAnalytique">Filtres GL analytique.</param>
        /// <returns>True si aucun filtre activité n'est renseigné, sinon False.</returns>
        private static bool EstFiltreGLAnalytiqueSansFiltresActivites(FiltresConsultationMvtGLAnalytique filtresConsultationMvtGLAnalytique)
        {
            // Both bounds are assembled into codes first. A bound whose code is null, empty or
            // whitespace counts as not set.
            string codeActiviteDebut = CodeActiviteRules.AssemblerCodeActivite(filtresConsultationMvtGLAnalytique.FiltreCodeActiviteDebut);
            string codeActiviteFin = CodeActiviteRules.AssemblerCodeActivite(filtresConsultationMvtGLAnalytique.FiltreCodeActiviteFin);

            return string.IsNullOrWhiteSpace(codeActiviteDebut) && string.IsNullOrWhiteSpace(codeActiviteFin);
        }

        /// <summary>
        /// Returns the account code to show for a stock class and category, or null when no account
        /// in listeCompte falls within any parameter interval.
        /// </summary>
        public static string ObtenirCompteStockApproAAfficher(string classeStock,
                                                              string categorieStock,
                                                              List<LigneParamStocksApproGL> listeLigneParametrageStockAppro,
                                                              List<Compte> listeCompte)
        {
            string compteStockAppro = null;
            Compte compteStockApproTemp = null;

            // 1. Recherche de la ligne paramétrée correspondant à la classe et à la catégorie de stock, puis du premier compte de son intervalle
            LigneParamStocksApproGL ligneStockApproCommune = listeLigneParametrageStockAppro.OrderBy(l => l.Numero)
                .Where(l => (Equals(l.CodeClasseStockMagasin, classeStock) && Equals(l.CodeCategorieStockMagasin, categorieStock)) ||
                    (Equals(l.CodeClasseStockEnCours, classeStock) && Equals(l.CodeCategorieStockEnCours, categorieStock))).FirstOrDefault();
            if (ligneStockApproCommune is not null)
            {
                IntervalleDetail intervalle = new()
                {
                    Ordre = Convert.ToInt16(ligneStockApproCommune.Numero),
                    CompteDebut = ligneStockApproCommune.CompteDebutIntervalle,
                    CompteFin = ligneStockApproCommune.CompteFinIntervalle
                };
                // Accounts are sorted by code with the default string comparer, so the smallest
                // code inside the single interval is taken. For example, "3100" comes before "32".
                compteStockApproTemp = listeCompte.OrderBy(c => c.CompteInfosBase.Compte).Where(c => IntervalleRules.EstDansIntervalleDetail(c.CompteInfosBase.Compte, intervalle)).FirstOrDefault();
            }

            // 2. Sinon, on cherche le compte "par défaut" : le premier compte compris dans l'un des intervalles paramétrés
            if (compteStockApproTemp is null)
            {
                List<IntervalleDetail> listeIntervalleDetail = listeLigneParametrageStockAppro.OrderBy(l => l.Numero)
                    .Select(l => new IntervalleDetail { Ordre = Convert.ToInt16(l.Numero), CompteDebut = l.CompteDebutIntervalle, CompteFin = l.CompteFinIntervalle })
                    .ToList();
                compteStockApproTemp = listeCompte.OrderBy(c => c.CompteInfosBase.Compte).Where(c => IntervalleRules.EstDansListeIntervalleDetail(c.CompteInfosBase.Compte, listeIntervalleDetail)).FirstOrDefault();
            }

            // Only the account's code text is returned, not the Compte object.
            if (compteStockApproTemp is not null)
            {
                compteStockAppro = compteStockApproTemp.CompteInfosBase.Compte;
            }

            return compteStockAppro;
        }

        #endregion Méthodes publiques

        /// <summary>
        /// A static field that is not readonly, so any assignment changes the value of 16 for every
        /// later use in this class.
        /// </summary>
        private static int NBDECIMALES_POURCVENTILATION = 16;
    }
}

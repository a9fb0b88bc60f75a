/*
 * Turns general-ledger movement lines into stock interop lines, one or two per movement depending
 * on its in-store and in-progress percentages, and then groups and numbers them. The dictionary
 * entry point walks each account and switches the shared integration object to that account. It
 * then hands each movement to the per-line overload, which depends on that account context being
 * current. Each stock line is built from a share of the movement and is then either split into one
 * line per activity or kept whole with its allocations converted to activity percentages. All
 * lines are finally sorted by class and category and numbered within each group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Stocks.Interop;
using Lanlavik.Data;
using Lanlavik.Exceptions;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.UIRules
{
    /// <summary>
    /// Stateless apart from three precision settings, which are used only when a stock line is
    /// split by activity.
    /// </summary>
    public class TransfertModuleStockUIRules
    {


        /// <summary>
        /// Decimal counts for amounts, quantities and percentages, forwarded as given to the
        /// ConsultationGLAnalytiqueUIRules calculator in EclaterParActivite.
        /// </summary>
        private readonly int _nbDecimalesMontant;
        private readonly int _nbDecimalesQuantite;
        private readonly int _nbDecimalesPourcentage;

        #region Constructeurs

        /// <summary>
        /// Stores the precisions without validating them.
        /// </summary>
        public TransfertModuleStockUIRules(int nbDecimalesMontant, int nbDecimalesQuantite, int nbDecimalesPourcentage)
        {
            _nbDecimalesMontant = nbDecimalesMontant;
            _nbDecimalesQuantite = nbDecimalesQuantite;
            _nbDecimalesPourcentage = nbDecimalesPourcentage;
        }

        #endregion

        /// <summary>
        /// Returns lines for every account that has a stock parameter line. If paramStock,
        /// listeCompte or dicMvtUI is null, the loop is skipped and only the ordering of an empty
        /// list runs. paramStock is only tested for null here.
        /// </summary>
        public BusinessResult<List<LigneStockInterop>> GenererPourTransfertModuleStock(Guid dossierId, Exercice exercice, Dictionary<Compte, List<LigneConsultationMvtUI>> dicMvtUI, IEnumerable<Compte> listeCompte, ParamStocksApproGL paramStock, IConsultationMvtUIIntegrationUnCompte consultationMvtUIIntegration)
        {
            BusinessResult<List<LigneStockInterop>> resultat = new BusinessResult<List<LigneStockInterop>>();
            List<LigneStockInterop> listeLigneStockInterop = new List<LigneStockInterop>();
            if ((paramStock != null) && (listeCompte != null) && (dicMvtUI != null))
            {
                foreach (Compte compte in dicMvtUI.Keys)
                {
                    // The context switch must come first, because LigneParamStocksApproGLCompte,
                    // Compte and SensNormalCompte read below all come from the integration's
                    // current account.
                    resultat.Merge(consultationMvtUIIntegration.ChangerContexteCompteCourant(compte));
                    if (!resultat.IsSuccess)
                    {
                        // A failed context switch stops all remaining accounts, and Value is then
                        // left unset below.
                        break;
                    }

                    // Accounts without a stock parameter line produce no stock lines.
                    if (consultationMvtUIIntegration.LigneParamStocksApproGLCompte != null)
                    {
                        // The lookup uses the integration's current Compte rather than the loop
                        // key, so it relies on the context switch setting an account that is a key
                        // of dicMvtUI. Otherwise the indexer throws KeyNotFoundException.
                        List<LigneConsultationMvtUI> listeMvtUI = dicMvtUI[consultationMvtUIIntegration.Compte];
                        // The fusion outcome is merged into resultat but not tested before the
                        // per-line loop starts.
                        resultat.Merge(ConsultationGLAnalytiqueUIRules.GenererMvtFusion(listeMvtUI, consultationMvtUIIntegration.SensNormalCompte, consultationMvtUIIntegration));
                        foreach (LigneConsultationMvtUI ligneMvtUI in listeMvtUI)
                        {
                            // First throws InvalidOperationException when a movement's CompteId is
                            // not in listeCompte.
                            Compte compteMvt = listeCompte.First(c => c.Id.Equals(ligneMvtUI.CompteId));
                            BusinessResult<List<LigneStockInterop>> resultatLigneStockInterop = GenererPourTransfertModuleStock(dossierId, exercice, ligneMvtUI, compteMvt, consultationMvtUIIntegration);
                            resultat.Merge(resultatLigneStockInterop);
                            if (!resultat.IsSuccess)
                            {
                                // This leaves only the current account's line loop; the outer loop
                                // then moves on to the next account's context switch.
                                break;
                            }
                            listeLigneStockInterop.AddRange(resultatLigneStockInterop.Value);
                        }
                    }
                }
            }
            // Ordering and numbering happen only on success. On failure the lines already
            // collected are discarded and Value is not assigned.
            if (resultat.IsSuccess)
            {
                listeLigneStockInterop = OrdonnerLigneGroupe(listeLigneStockInterop);
                resultat.Value = listeLigneStockInterop;
            }
            return resultat;
        }



        /// <summary>
        /// Produces zero, one or two unsplit stock lines for one movement, or more once they are
        /// split by activity. If the axis or the activity list is missing, the result carries an
        /// empty list. The integration must already be positioned on the movement's account, since
        /// the stock parameter line is read from it.
        /// </summary>
        public BusinessResult<List<LigneStockInterop>> GenererPourTransfertModuleStock(Guid dossierId, Exercice exercice, LigneConsultationMvtUI ligneMvtUI, Compte compte, IConsultationMvtUIIntegrationUnCompte consultationMvtUIIntegration)
        {
            BusinessResult<List<LigneStockInterop>> resultat = new BusinessResult<List<LigneStockInterop>>();
            List<LigneStockInterop> listeLignes = new List<LigneStockInterop>();
            Axe axe = null;
            IEnumerable<Activite> listeActivite = null;
            LigneParamStocksApproGL ligneParamStock = consultationMvtUIIntegration.LigneParamStocksApproGLCompte;
            EcritureConsultationMvtUI ecriture = consultationMvtUIIntegration.ObtenirEcritureUI(ligneMvtUI.EcritureId);
            // The axis id is resolved from the entry's own exercise, while the axis and its
            // activities are then loaded with the exercice parameter's id.
            Guid axeId = consultationMvtUIIntegration.DonnerAxeStockApprosId(ecriture.ExerciceId);
            BusinessResult<Axe> resultatAxe = consultationMvtUIIntegration.ChargerAxe(dossierId, exercice.Id, axeId);
            resultat.Merge(resultatAxe);
            // A null axis leaves axe null, so the generation block below is skipped and an empty
            // list is returned.
            if (resultat.IsSuccess && resultatAxe.Value != null)
            {
                axe = resultatAxe.Value;
                BusinessResult<IEnumerable<Activite>> resultatListeActivite = consultationMvtUIIntegration.ChargerListeActivite(dossierId, exercice.Id, axeId);

                resultat.Merge(resultatListeActivite);
                if (resultat.IsSuccess && resultatListeActivite.Value != null)
                {
                    listeActivite = resultatListeActivite.Value;
                }
            }

            if (resultat.IsSuccess && axe != null && listeActivite != null)
            {
                // ToDictionary throws ArgumentException if two activities share an Id. The
                // dictionary is reused by both branches for the activity lookups.
                Dictionary<Guid, IActivite> dicoActivite = listeActivite.ToDictionary(a => a.Id, a => (IActivite)a);

                // A null or non-positive in-store percentage produces no in-store line. For
                // example, 60 in store and 40 in progress yield one line for each type.
                if (ligneMvtUI.InfosMvtStockAppro.PourcentageEnMagasin.HasValue)
                {
                    if (ligneMvtUI.InfosMvtStockAppro.PourcentageEnMagasin.Value > 0)
                    {
                        LigneStockInterop ligneStockInterop = CreationLigneStock(TypeMouvementStockAppro.EnMagasin, ligneMvtUI, compte, axe, ligneParamStock);
                        //Eclatement de la ligne Stock par Activité
                        BusinessResult<List<LigneStockInterop>> resultatEclater = EclaterParActivite(ligneParamStock.EstEclateLigneStockMagasin, ligneStockInterop, axe, dicoActivite);
                        resultat.Merge(resultatEclater);
                        // A failed in-store split does not prevent the in-progress branch below
                        // from running; only the lines of successful splits are collected.
                        if (resultat.IsSuccess)
                        {
                            listeLignes.AddRange(resultatEclater.Value);
                        }
                    }
                }

                // The two branches are independent, so the code does not require the two
                // percentages to add up to 100.
                if (ligneMvtUI.InfosMvtStockAppro.PourcentageEnCours.HasValue)
                {
                    if (ligneMvtUI.InfosMvtStockAppro.PourcentageEnCours.Value > 0)
                    {
                        LigneStockInterop ligneStockInterop = CreationLigneStock(TypeMouvementStockAppro.EnCours, ligneMvtUI, compte, axe, ligneParamStock);
                        //Eclatement de la ligne Stock par Activité
                        BusinessResult<List<LigneStockInterop>> resultatEclater = EclaterParActivite(ligneParamStock.EstEclateLigneStockEnCours, ligneStockInterop, axe, dicoActivite);
                        resultat.Merge(resultatEclater);
                        if (resultat.IsSuccess)
                        {
                            listeLignes.AddRange(resultatEclater.Value);
                        }
                    }
                }
            }
            if (resultat.IsSuccess)
            {
                resultat.Value = listeLignes;
            }
            return resultat;
        }

        /// <summary>
        /// Builds one stock line for a single movement type. It takes the class, category and
        /// analytic allocations from the parameter line and the movement, then scales the
        /// quantities and the debit/credit balance by the type's percentage.
        /// </summary>
        private static LigneStockInterop CreationLigneStock(TypeMouvementStockAppro typeMouvementStockAppro, LigneConsultationMvtUI ligneMvtUI, Compte compte, Axe axe, LigneParamStocksApproGL ligneParamStock)
        {
            LigneStockInterop ligneStockInterop = new LigneStockInterop();

            ligneStockInterop.Libelle = ligneMvtUI.Libelle;

            decimal pourcentageValue;
            switch (typeMouvementStockAppro)
            {
                case TypeMouvementStockAppro.EnMagasin:
                    // Percentages are stored on a 0–100 scale, so 25 becomes 0.25 here. A null
                    // percentage gives 0 and therefore a zero-valued line, but callers only reach
                    // this with a positive value.
                    pourcentageValue = /*Valeurs en pourcents*/ ligneMvtUI.InfosMvtStockAppro.PourcentageEnMagasin.GetValueOrDefault() / 100;

                    // The movement's own in-store allocations on the axis are preferred. When
                    // there are none, the account's default allocations on the same axis are used
                    // instead.
                    IEnumerable<ILigneAffectationAnalytique> lstLigneAffectationAnalytique = ConsultationGLAnalytiqueUIRules.RechercherAffectAnaEnMagasin(ligneMvtUI, axe);
                    ligneStockInterop.Classe = ligneParamStock.CodeClasseStockMagasin;
                    ligneStockInterop.Categorie = ligneParamStock.CodeCategorieStockMagasin;
                    if (lstLigneAffectationAnalytique == null || lstLigneAffectationAnalytique.IsEmpty())
                    {
                        lstLigneAffectationAnalytique = CompteRules.ObtenirAffectationsAnalytiques(compte, axe.Id);
                    }

                    ligneStockInterop.ListeAffectationsAnalytiques = RepartitionAnalytiqueRules.CreerAffectAnaLigneStock(lstLigneAffectationAnalytique, ligneStockInterop.Classe, ligneStockInterop.Categorie).ToList();
                    // The activity code is derived from the converted allocations. When none
                    // results, CodeActivite and CodeDecoupe keep their defaults.
                    CodeActivite codeActivite = CodeActiviteRules.DecouperCodeActivite(CodeActiviteUIRules.DonnerCodeActivitePourAffectations(ligneStockInterop.ListeAffectationsAnalytiques));
                    if (codeActivite != null)
                    {
                        ligneStockInterop.CodeActivite = codeActivite.Code;
                        ligneStockInterop.CodeDecoupe = codeActivite.Decoupe;
                    }

                    break;
                case TypeMouvementStockAppro.EnCours:
                    pourcentageValue = /*Valeurs en pourcents*/ ligneMvtUI.InfosMvtStockAppro.PourcentageEnCours.GetValueOrDefault() / 100;

                    // Same fallback as the in-store case, but reading the movement's in-progress
                    // allocations and using the in-progress class and category.
                    lstLigneAffectationAnalytique = ConsultationGLAnalytiqueUIRules.RechercherAffectAnaEnCours(ligneMvtUI, axe);
                    ligneStockInterop.Classe = ligneParamStock.CodeClasseStockEnCours;
                    ligneStockInterop.Categorie = ligneParamStock.CodeCategorieStockEnCours;
                    if (lstLigneAffectationAnalytique == null || lstLigneAffectationAnalytique.IsEmpty())
                    {
                        lstLigneAffectationAnalytique = CompteRules.ObtenirAffectationsAnalytiques(compte, axe.Id);
                    }

                    ligneStockInterop.ListeAffectationsAnalytiques = RepartitionAnalytiqueRules.CreerAffectAnaLigneStock(lstLigneAffectationAnalytique, ligneStockInterop.Classe, ligneStockInterop.Categorie).ToList();


                    codeActivite = CodeActiviteRules.DecouperCodeActivite(CodeActiviteUIRules.DonnerCodeActivitePourAffectations(ligneStockInterop.ListeAffectationsAnalytiques));
                    if (codeActivite != null)
                    {
                        ligneStockInterop.CodeActivite = codeActivite.Code;
                        ligneStockInterop.CodeDecoupe = codeActivite.Decoupe;
                    }
                    break;
                default:
                    // Only EnMagasin and EnCours are passed by the callers in this class; any
                    // other value throws.
                    throw new EnumException(typeMouvementStockAppro);
            }

            // For example, Quantite1 = 40 at 0.25 gives 10. Null quantities count as 0.
            ligneStockInterop.Quantite1 = ligneMvtUI.Quantite1.GetValueOrDefault() * pourcentageValue;
            ligneStockInterop.Quantite2 = ligneMvtUI.Quantite2.GetValueOrDefault() * pourcentageValue;

            // The value is debit minus credit, so a credit movement yields a negative amount. For
            // example, credit 1200 at 0.25 gives -300.
            decimal montantValeurFiscale = ligneMvtUI.MontantDebit.GetValueOrDefault() - ligneMvtUI.MontantCredit.GetValueOrDefault();
            montantValeurFiscale *= pourcentageValue;
            ligneStockInterop.MontantValeurFiscale = montantValeurFiscale;
            if (ligneStockInterop.Quantite1 != 0)
            {
                // The price is always positive because of Abs. Continuing the example, -300 / 10 =
                // 30.
                ligneStockInterop.PrixUnitaireFiscal = System.Math.Abs(montantValeurFiscale / ligneStockInterop.Quantite1);
            }

            if (ligneStockInterop.Quantite2 != 0)
            {
                // When Quantite2 is non-zero its price overwrites the one computed from Quantite1.
                // When both quantities are zero, PrixUnitaireFiscal keeps its default.
                ligneStockInterop.PrixUnitaireFiscal = System.Math.Abs(montantValeurFiscale / ligneStockInterop.Quantite2);
            }
            return ligneStockInterop;
        }

        /// <summary>
        /// In split mode, the line's total is distributed across activities and one copy of the
        /// line is returned per calculated share. Otherwise, the single line is returned with its
        /// allocations rewritten as activity percentages. The list is empty only when a merged step
        /// fails.
        /// </summary>
        private BusinessResult<List<LigneStockInterop>> EclaterParActivite(bool eclaterParActivite, LigneStockInterop ligneStockInterop, Axe axe, Dictionary<Guid, IActivite> dicoActivite)
        {
            // Each split line ends up with a single allocation covering 100 percent of itself.
            const int pourcentageValue = 100;
            BusinessResult<List<LigneStockInterop>> resultat = new BusinessResult<List<LigneStockInterop>>();
            resultat.Value = new List<LigneStockInterop>();
            if (eclaterParActivite)
            {
                //CREER TotalAffectationAnalytique A PARTIR DE ligneStockInterop
                TotalAffectationAnalytique totalAffect = CalculerTotalAffectationAnalytiqueARepartir(ligneStockInterop);
                //Faire un calcul de repartition analytique
                ConsultationGLAnalytiqueUIRules consultationGLAnalytiqueUIRules = new ConsultationGLAnalytiqueUIRules(_nbDecimalesMontant, _nbDecimalesQuantite, _nbDecimalesPourcentage);
                // The whole amount and quantities of the line (total at 100 percent) are
                // distributed over its allocations, with activities resolved through dicoActivite.
                BusinessResult<List<LigneAffectationAnalytiqueCalcul>> resultatRepartition = consultationGLAnalytiqueUIRules.CalculerRepartitionAnaSurListeAffectation(axe, totalAffect, ligneStockInterop.ListeAffectationsAnalytiques, null, dicoActivite);
                resultat.Merge(resultatRepartition);
                if (resultat.IsSuccess)
                {
                    foreach (LigneAffectationAnalytiqueCalcul ligneAffectCalcul in resultatRepartition.Value)
                    {
                        LigneStockInterop ligneStockInteropIter = new LigneStockInterop();
                        // A deep copy gives each split line its own class, category and label. The
                        // activity codes and amounts are then reset so they reflect only this
                        // share.
                        CloneableManager.DeepCopy(ligneStockInterop, ligneStockInteropIter);
                        ligneStockInteropIter.CodeActivite = string.Empty;
                        ligneStockInteropIter.CodeDecoupe = string.Empty;
                        ligneStockInteropIter.MontantValeurFiscale = ligneAffectCalcul.DonneeAffectation.Montant.GetValueOrDefault();
                        ligneStockInteropIter.Quantite1 = ligneAffectCalcul.DonneeAffectation.Quantite1.GetValueOrDefault();
                        ligneStockInteropIter.Quantite2 = ligneAffectCalcul.DonneeAffectation.Quantite2.GetValueOrDefault();

                        IActivite activite = null;

                        LigneAffectationAnaLigneStock ligneAffectAna;
                        // Shares without an activity keep empty codes and the allocation list
                        // copied from the source line.
                        if (ligneAffectCalcul.ActiviteId.HasValue)
                        {
                            // The indexer throws KeyNotFoundException if the calculation returns
                            // an activity id that is not in the loaded activities.
                            activite = dicoActivite[ligneAffectCalcul.ActiviteId.Value];
                            ligneStockInteropIter.CodeActivite = activite.CodeActivite.Code;
                            ligneStockInteropIter.CodeDecoupe = activite.CodeActivite.Decoupe;

                            ligneStockInteropIter.ListeAffectationsAnalytiques = new List<LigneAffectationAnaLigneStock>();

                            // The calculated share is turned into the line's only allocation, so
                            // its order is 0 and it carries the share's activity radical and the
                            // axis.
                            ligneAffectAna = RepartitionAnalytiqueRules.CreerAffectAnaLigneStock((ILigneAffectationAnalytique)ligneAffectCalcul, ligneStockInterop.Classe, ligneStockInterop.Categorie);
                            ligneAffectAna.Pourcentage = pourcentageValue;
                            ligneAffectAna.Ordre = 0;
                            ligneAffectAna.RadicalCodeActivite = CodeActiviteRules.Dupliquer(activite.CodeActivite);
                            ligneAffectAna.AxeAnalytiqueId = axe.Id;

                            ligneStockInteropIter.ListeAffectationsAnalytiques.Add(ligneAffectAna);
                        }
                        resultat.Value.Add(ligneStockInteropIter);
                    }
                }
            }
            else
            {
                //Converti l'affectation en pourcentages par activité
                if (ligneStockInterop.ListeAffectationsAnalytiques != null && ligneStockInterop.ListeAffectationsAnalytiques.Count > 0)
                {
                    BusinessResult<List<LigneAffectationAnalytique>> resultatConvert = CalculAnalytiqueRules.GenererListeAffectationAnaParActiEnPourc(axe.Id, dicoActivite, ligneStockInterop.ListeAffectationsAnalytiques, 5);
                    resultat.Merge(resultatConvert);
                    if (resultat.IsSuccess)
                    {
                        // In this mode the source line is modified in place rather than copied.
                        ligneStockInterop.ListeAffectationsAnalytiques = CreerMvtUIDepuisRepartition(ligneStockInterop, resultatConvert.Value);
                    }
                }

                // The line is kept even when it has no allocations; only a failed conversion drops
                // it.
                if (resultat.IsSuccess)
                {
                    resultat.Value.Add(ligneStockInterop);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Keeps only the allocations that carry an activity radical and numbers their Ordre
        /// consecutively. For example, entries A (with radical), B (null) and C (with radical) give
        /// A = 0 and C = 1.
        /// </summary>
        private static List<LigneAffectationAnaLigneStock> CreerMvtUIDepuisRepartition(LigneStockInterop ligneStockInterop, List<LigneAffectationAnalytique> listeLigneAffectationAnalytiqueParActiEnPourc)
        {
            List<LigneAffectationAnaLigneStock> lstLigneAffAna = new List<LigneAffectationAnaLigneStock>();
            int cpt = 0;
            foreach (ILigneAffectationAnalytique ligneAffectationAnalytique in listeLigneAffectationAnalytiqueParActiEnPourc)
            {
                if (ligneAffectationAnalytique.RadicalCodeActivite != null)
                {
                    LigneAffectationAnaLigneStock ligneAffectaAna = RepartitionAnalytiqueRules.CreerAffectAnaLigneStock(ligneAffectationAnalytique, ligneStockInterop.Classe, ligneStockInterop.Categorie);
                    ligneAffectaAna.Ordre = cpt;
                    lstLigneAffAna.Add(ligneAffectaAna);
                    cpt++;
                }
            }
            return lstLigneAffAna;
        }

        /// <summary>
        /// The total is marked as 100 percent so the whole line value is distributed.
        /// </summary>
        private static TotalAffectationAnalytique CalculerTotalAffectationAnalytiqueARepartir(LigneStockInterop ligneStockInterop)
        {
            const int pourcentageValue = 100;
            return new TotalAffectationAnalytique()
            {
                Montant = ligneStockInterop.MontantValeurFiscale,
                Quantite1 = ligneStockInterop.Quantite1,
                Quantite2 = ligneStockInterop.Quantite2,
                Pourcentage = pourcentageValue
            };
        }

        /// <summary>
        /// Numbers lines from 1 within each class/category group and copies that number onto each
        /// of the line's allocations. For example, groups A/x, A/x, B/y get 1, 2, 1. Every line
        /// must have a non-null allocation list, or the inner loop throws.
        /// </summary>
        private static List<LigneStockInterop> OrdonnerLigneGroupe(List<LigneStockInterop> listeLigneStockInterop)
        {
            List<LigneStockInterop> listeLignes = new List<LigneStockInterop>();
            int numeroDetail = 0;
            // OrderBy is stable, so lines in the same group keep their generation order. Sorting
            // uses the default string comparer, while grouping below compares ordinally and
            // ignores case.
            IOrderedEnumerable<LigneStockInterop> listeLigneStockInteropOrdonne = listeLigneStockInterop.OrderBy(l => l.Classe).ThenBy(l => l.Categorie);

            // Starting from null and counter 0, a first line whose class and category are both
            // null still gets number 1, because it matches and is incremented from 0.
            string classe = null;
            string categorie = null;
            foreach (LigneStockInterop ligneStockInterop in listeLigneStockInteropOrdonne)
            {
                if (string.Equals(classe, ligneStockInterop.Classe, StringComparison.OrdinalIgnoreCase) && string.Equals(categorie, ligneStockInterop.Categorie, StringComparison.OrdinalIgnoreCase))
                {
                    numeroDetail++;
                }
                else
                {
                    // Any change of class or category restarts the numbering.
                    numeroDetail = 1;
                }

                ligneStockInterop.CodeLigne = numeroDetail;
                foreach (var ligne in ligneStockInterop.ListeAffectationsAnalytiques)
                {
                    ligne.CodeLigne = numeroDetail;
                }

                classe = ligneStockInterop.Classe;
                categorie = ligneStockInterop.Categorie;

                listeLignes.Add(ligneStockInterop);
            }

            return listeLignes;
        }

    }
}

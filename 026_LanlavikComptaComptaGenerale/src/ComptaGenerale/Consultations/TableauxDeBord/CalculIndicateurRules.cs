/*
 * Computes monthly dashboard indicator values from balance lines, keyed by month, with optional
 * per-account detail. CalculerIndicateur dispatches on the indicator type to the account,
 * calculation, manual-entry or constant paths. Account and calculation indicators fold their lines
 * in Ordre order into a zero operand through CalculerIndicateurSigne. A calculation line may
 * recurse into a linked indicator. Every path reads the same month-list dictionary, whose
 * PeriodeEnCours list sets the result months, and drops months after the validation month. Helper
 * regions build those month lists, select and merge balance lines, gather account ranges and
 * excluded journals, and rank accounts for the detail display.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    public static class CalculIndicateurRules
    {
        #region Calcul Indicateur

        /// <summary>
        /// Calcul la valeur de l'indicateur.
        /// </summary>
        public static OperandeDonneesTableauBord CalculerIndicateur(Indicateur indicateur,
                                                                    List<LigneBalanceTableauBord> lignesBalance,
                                                                    List<ValeurIndicateurMois> valeursIndicateur,
                                                                    Dictionary<PeriodeIndicateurComptable, List<DateTime>> listeMoisParPeriode,
                                                                    int longueurCompte,
                                                                    bool estDetaillable,
                                                                    DateTime? dateValidation)

        {
            OperandeDonneesTableauBord operandeResultat;
            // The dictionary must hold a PeriodeEnCours key or this indexer throws;
            // ObtenirListeMoisParPeriodeIndicateurComptable always creates all three keys, empty
            // when no exercise exists.
            var listeMoisPeriodeEnCours = listeMoisParPeriode[PeriodeIndicateurComptable.PeriodeEnCours];
            switch (indicateur.TypeIndicateur)
            {
                //Indicateur de type compte
                case TypeIndicateur.TypeIndicateurCompte:
                    // Only the account path and the constant path receive estDetaillable;
                    // calculation and manual-entry results are always built as non-detailable.
                    operandeResultat = CalculerIndicateurComptable(indicateur, lignesBalance, listeMoisParPeriode, longueurCompte, estDetaillable, dateValidation);
                    break;
                //Indicateur de type calcul
                case TypeIndicateur.TypeIndicateurCalcul:
                    operandeResultat = CalculerIndicateurCalcul(indicateur, lignesBalance, valeursIndicateur, listeMoisParPeriode, longueurCompte, dateValidation);
                    break;
                //Indicateur de type saisie
                case TypeIndicateur.TypeIndicateurSaisie:
                    operandeResultat = CalculerIndicateurSaisie(indicateur, valeursIndicateur, listeMoisPeriodeEnCours, dateValidation);
                    break;
                //Indicateur de type constante
                case TypeIndicateur.TypeIndicateurConstante:
                // Constant-type indicators and any unlisted type yield zero for every
                // current-period month up to the validation month; the constant value itself comes
                // only from calculation lines.
                default:
                    operandeResultat = CalculerIndicateurConstante(listeMoisPeriodeEnCours, decimal.Zero, estDetaillable, dateValidation);
                    break;
            }
            return operandeResultat;
        }

        /// <summary>
        /// Calcul l'operande de type constante.
        /// </summary>
        /// <param name="listeMois">Liste des dates des mois</param>
        /// <param name="valeur">Valeur de la constante</param>
        /// <returns>Operande calculé</returns>
        public static OperandeDonneesTableauBord CalculerIndicateurConstante(List<DateTime> listeMois, decimal valeur, DateTime? dateValidation)
        {
            // Defaults to a non-detailable operand; calculation paths use this overload, so their
            // results never carry per-account values.
            return CalculerIndicateurConstante(listeMois, valeur, false, dateValidation);
        }

        /// <summary>
        /// Calcul l'operande de type constante.
        /// </summary>
        /// <param name="listeMois">Liste des dates des mois</param>
        /// <param name="valeur">Valeur de la constante</param>
        /// <param name="estDetaillable">L'operande est il détaillable</param>
        /// <returns>Operande calculé</returns>
        public static OperandeDonneesTableauBord CalculerIndicateurConstante(List<DateTime> listeMois, decimal valeur, bool estDetaillable, DateTime? dateValidation)
        {
            // Months after the validation month are absent from Valeurs rather than set to zero,
            // because ObtenirOperandeConstante filters them out.
            return new OperandeDonneesTableauBord(estDetaillable)
            {
                Valeurs = ObtenirOperandeConstante(listeMois, valeur, dateValidation)
            };
        }

        /// <summary>
        /// Calcul la valeur d'un indicateur de type compte
        /// </summary>
        public static OperandeDonneesTableauBord CalculerIndicateurComptable(Indicateur indicateur, List<LigneBalanceTableauBord> listeLigneBalance,
                                                                             Dictionary<PeriodeIndicateurComptable, List<DateTime>> listeMoisParPeriode, int tailleCompte, bool estDetaillable, DateTime? dateValidation)
        {
            // Journals are excluded before merging because the merge rewrites every line's
            // TypeJournal to AN, so excluding afterwards would no longer see the source journal.
            var lignesBalanceTbb = FusionnerDonneesBalanceParDateEtCompte(ExclureJournaux(listeLigneBalance, indicateur.TypesJournauxExclus), tailleCompte);

            var listeMoisPeriodeEnCours = listeMoisParPeriode[PeriodeIndicateurComptable.PeriodeEnCours];
            // The fold starts from zero, so the first line's sign is applied against zero: a first
            // line with SigneMoins gives its negation, and SigneMultplier or SigneDiviser gives
            // zero.
            OperandeDonneesTableauBord operandeIndicateurCompte = CalculerIndicateurConstante(listeMoisPeriodeEnCours, decimal.Zero, estDetaillable, dateValidation);

            if (indicateur.ListeLignesIndicateurComptable.IsNotNullOrEmpty())
            {
                // Lines are folded left to right by Ordre, so order matters for minus, multiply
                // and divide. For example, signs Plus then Diviser give (0 + L1) / L2.
                foreach (LigneIndicateurComptable l in indicateur.ListeLignesIndicateurComptable.OrderBy(ligne => ligne.Ordre))
                {
                    var operandeLigneIndicateur = CalculerLigneIndicateurComptable(l, lignesBalanceTbb,
                                                                                   listeMoisParPeriode, tailleCompte, estDetaillable, dateValidation);
                    // The accumulated result stays detailable only while both it and each line
                    // operand are detailable.
                    operandeIndicateurCompte = CalculerIndicateurSigne(operandeIndicateurCompte, operandeLigneIndicateur, l.Signe, listeMoisPeriodeEnCours, dateValidation);
                }
            }
            return operandeIndicateurCompte;
        }

        /// <summary>
        /// Calcul la valeur d'une ligne d'indicateur de type compte
        /// </summary>
        public static OperandeDonneesTableauBord CalculerLigneIndicateurComptable(LigneIndicateurComptable ligne, List<LigneBalanceTableauBord> listeLigneBalance,
                                                                                  Dictionary<PeriodeIndicateurComptable, List<DateTime>> listeMoisParPeriode, int tailleCompte, bool estDetaillable, DateTime? dateValidation)
        {
            // The start is completed with zeros and the end with the NeufZ character so a short
            // range such as 401 to 409 covers every full-length account between them.
            var compteDebut = CompteRules.CompleterCompte(ligne.CompteDebut, CaractereCompletionCompte.Zero, tailleCompte);
            var compteFin = CompteRules.CompleterCompte(ligne.CompteFin, CaractereCompletionCompte.NeufZ, tailleCompte);

            // The result is always laid out on the current-period months, even when the line reads
            // an N-1 or N-2 period; earlier months are shifted onto current months below.
            OperandeDonneesTableauBord operandeResultat = CalculerIndicateurConstante(listeMoisParPeriode[PeriodeIndicateurComptable.PeriodeEnCours], decimal.Zero, estDetaillable, dateValidation);

            // An empty N-1 or N-2 month list, which happens when no earlier exercise exists,
            // returns the zero operand instead of calling Min on an empty list.
            if (ligne.Periode == PeriodeIndicateurComptable.PeriodeNMoins1 && listeMoisParPeriode[ligne.Periode].IsNullOrEmpty() ||
                ligne.Periode == PeriodeIndicateurComptable.PeriodeNMoins2 && listeMoisParPeriode[ligne.Periode].IsNullOrEmpty())
            {
                return operandeResultat;
            }

            // Balance lines are kept between the first and last month of the line's own period,
            // with both ends inclusive.
            var dateDebut = listeMoisParPeriode[ligne.Periode].Min();
            var dateFin = listeMoisParPeriode[ligne.Periode].Max();

            listeLigneBalance
                .Where(ligneBalance => IntervalleRules.TesterAppartenanceCompteAIntervalle(compteDebut, compteFin, ligneBalance.Compte))
                .Where(ligneBalance => FiltrerLigneParDates(ligneBalance, dateDebut, dateFin))
                .ForEach(ligneBalance =>
                {
                    // The amount depends on the line's function and balance type; see
                    // ObtenirValeurLigneBalance.
                    decimal delta = ObtenirValeurLigneBalance(ligneBalance, ligne.Fonction, ligne.TypeSolde);
                    DateTime mois = ligneBalance.AnneeMois;
                    // For an earlier period, the balance month is mapped to the current month of
                    // the same rank. For example, with N-1 months Jan–Dec 2022 and current months
                    // Jan–Dec 2023, March 2022 (index 2) maps to March 2023. This relies on both
                    // month lists being aligned by position.
                    if (ligne.Periode != PeriodeIndicateurComptable.PeriodeEnCours)
                    {
                        //On retrouve le mois de la balance de référence
                        var index = listeMoisParPeriode[ligne.Periode].FindIndex(m => m.IsEqualTo(mois));
                        mois = listeMoisParPeriode[PeriodeIndicateurComptable.PeriodeEnCours][index];
                    }
                    // The validation test uses the mapped current month, not the original balance
                    // month. AjouterValeur is given the account as well as the amount, which feeds
                    // the per-account detail.
                    if (EstDateInfOuEgaleDateValidation(mois, dateValidation))
                        operandeResultat.AjouterValeur(mois, ligneBalance.Compte, delta);
                });
            return operandeResultat;
        }

        /// <summary>
        /// Calcul indicateur signe
        /// </summary>
        public static OperandeDonneesTableauBord CalculerIndicateurSigne(OperandeDonneesTableauBord operandeA,
                                                                         OperandeDonneesTableauBord operandeB,
                                                                         SigneIndicateur signe, List<DateTime> listeMois, DateTime? dateValidation)
        {

            // Built with false and then overwritten by the initializer, so EstDetaillable ends up
            // as the AND of both inputs.
            OperandeDonneesTableauBord operandeResultat = new OperandeDonneesTableauBord(false)
            {
                Valeurs = ObtenirOperandeSigne(operandeA.Valeurs, operandeB.Valeurs, signe, listeMois),
                EstDetaillable = operandeA.EstDetaillable && operandeB.EstDetaillable,
            };


            //Si le calcul donne un détail , on calcul
            if (operandeResultat.EstDetaillable)
            {
                // Each account present in either operand gets its own month-by-month result with
                // the same sign, so the per-account detail follows the same arithmetic as the
                // total.
                operandeResultat.ValeursCompte = operandeA.ObtenirComptes().Union(operandeB.ObtenirComptes())
                     .ToDictionary(numeroCompte => numeroCompte, numeroCompte =>
                     {
                         
                         // An account missing on one side is treated as zero for every month up to
                         // the validation month. With SignePlus or SigneMoins this leaves the
                         // other side's value, and with multiply or divide it gives zero.
                         var simulOperande = ObtenirOperandeConstante(listeMois, 0, dateValidation);
                         var operandeValeurA = operandeA.ValeursCompte.ContainsKey(numeroCompte) ? operandeA.ValeursCompte[numeroCompte] : simulOperande;
                         var operandeValeurB = operandeB.ValeursCompte.ContainsKey(numeroCompte) ? operandeB.ValeursCompte[numeroCompte] : simulOperande;


                         // If signe is multiply or divide, a zero on one side gives zero:
                         // multiplication gives zero, and ObtenirValeurSigne returns zero when
                         // dividing by zero.
                         return ObtenirOperandeSigne(operandeValeurA, operandeValeurB, signe, listeMois);
                     });
            }

            return operandeResultat;
        }

        /// <summary>
        /// Calcul la valeur d'un indicateur de type calcul
        /// </summary>
        public static OperandeDonneesTableauBord CalculerIndicateurCalcul(Indicateur indicateur, List<LigneBalanceTableauBord> listeLigneBalance,
                                                                          List<ValeurIndicateurMois> valeursIndicateurSaisie,
                                                                          Dictionary<PeriodeIndicateurComptable, List<DateTime>> listeMoisParPeriode, int tailleCompte, DateTime? dateValidation)
        {
            var listeMoisPeriodeEnCours = listeMoisParPeriode[PeriodeIndicateurComptable.PeriodeEnCours];
            // Uses the non-detailable overload, so CalculerIndicateurSigne keeps the whole
            // calculation result non-detailable whatever its lines return.
            OperandeDonneesTableauBord operandeIndicateur = CalculerIndicateurConstante(listeMoisPeriodeEnCours, decimal.Zero, dateValidation);

            if (indicateur.ListeLignesIndicateurCalcul.IsNotNullOrEmpty())
            {
                foreach (LigneIndicateurCalcul l in indicateur.ListeLignesIndicateurCalcul.OrderBy(ligne => ligne.Ordre))
                {
                    var operandeLigneIndicateur = CalculerLigneIndicateurCalcul(l, listeLigneBalance,
                                                                                valeursIndicateurSaisie, listeMoisParPeriode, tailleCompte, dateValidation);
                    operandeIndicateur = CalculerIndicateurSigne(operandeIndicateur, operandeLigneIndicateur, l.Signe, listeMoisPeriodeEnCours, dateValidation);
                }
            }
            return operandeIndicateur;
        }

        /// <summary>
        /// Calcule la valeur d'un indicateur de type saisi
        /// </summary>
        public static OperandeDonneesTableauBord CalculerIndicateurSaisie(Indicateur indicateur,
                                                                          List<ValeurIndicateurMois> valeursIndicateurSaisie, List<DateTime> listeMoisParPeriode, DateTime? dateValidation)
        {
            var operande = new OperandeDonneesTableauBord(false);
            // Stored values are matched on both indicator code and perimeter, so the same code
            // entered for another perimeter is ignored.
            List<ValeurIndicateurMois> valeursIndicateurCourant = valeursIndicateurSaisie.Where(valeur => indicateur.Code.Equals(valeur.CodeIndicateur)
                                                                                        && indicateur.PerimetreId.Equals(valeur.PerimetreIndicateurId)
                                                                                        ).ToList();
            listeMoisParPeriode.ForEach(mois =>
            {
                // If several values share a month, the first in list order wins; a month with no
                // value gives zero below.
                ValeurIndicateurMois valeur = valeursIndicateurCourant.FirstOrDefault(valeur => valeur.Mois.Date.Equals(mois.Date));
                // Months after the validation month are left out entirely, matching
                // ObtenirOperandeConstante.
                if (EstDateInfOuEgaleDateValidation(mois, dateValidation))
                {
                    operande.AjouterValeur(mois, valeur?.Valeur ?? decimal.Zero);
                }
            });

            return operande;
        }

        /// <summary>
        /// Calcul la valeur d'une ligne d'indicateur de type calcul
        /// </summary>
        public static OperandeDonneesTableauBord CalculerLigneIndicateurCalcul(LigneIndicateurCalcul ligne, List<LigneBalanceTableauBord> listeLigneBalance,
                                                                               List<ValeurIndicateurMois> valeursIndicateurSaisie, Dictionary<PeriodeIndicateurComptable, List<DateTime>> listeMoisParPeriode, int tailleCompte, DateTime? dateValidation)
        {
            var listeMoisPeriodeEnCours = listeMoisParPeriode[PeriodeIndicateurComptable.PeriodeEnCours];
            OperandeDonneesTableauBord operande = CalculerIndicateurConstante(listeMoisPeriodeEnCours, decimal.Zero, dateValidation);

            // A constant takes precedence over a linked indicator; with neither, the line
            // contributes zero for each month.
            if (ligne.Constante.HasValue)
                operande = CalculerIndicateurConstante(listeMoisPeriodeEnCours, ligne.Constante.Value, dateValidation);
            else if (ligne.IndicateurLie != null)
            {
                var estDetaillable = false;
                // The linked indicator is computed recursively with the same balance lines, stored
                // values and month lists, and never with detail, whatever its own type.
                operande = CalculerIndicateur(ligne.IndicateurLie, listeLigneBalance, valeursIndicateurSaisie, listeMoisParPeriode, tailleCompte, estDetaillable, dateValidation);
            }

            return operande;
        }

        /// <summary>
        /// Calcul l'opérande de type signe
        /// </summary>
        public static Dictionary<DateTime, decimal> ObtenirOperandeSigne(Dictionary<DateTime, decimal> operandeA, Dictionary<DateTime, decimal> operandeB, SigneIndicateur signe, List<DateTime> listeMois)
        {
            var listeValeursSigne = new Dictionary<DateTime, decimal>();
            foreach (var mois in listeMois)
            {
                // Only months in listeMois appear in the result; months present only in A or B are
                // dropped.
                if (operandeA.ContainsKey(mois) && operandeB.ContainsKey(mois))
                {
                    listeValeursSigne.Add(mois, ObtenirValeurSigne(operandeA[mois], operandeB[mois], signe));
                }
                // si on a pas A ni B on obtient tout l'opérande avec la valeur 0
                else if (!operandeA.ContainsKey(mois) && !operandeB.ContainsKey(mois))
                {
                    listeValeursSigne.Add(mois, 0);
                }
                //Si uniquement le signe PLUS ou MOINS je prend la valeur manquante est à 0
                else if (signe == SigneIndicateur.SigneMoins || signe == SigneIndicateur.SignePlus)
                {
                    if (operandeA.ContainsKey(mois))
                    {
                        listeValeursSigne.Add(mois, ObtenirValeurSigne(operandeA[mois], 0, signe));
                    }
                    else if (operandeB.ContainsKey(mois))
                    {
                        listeValeursSigne.Add(mois, ObtenirValeurSigne(0, operandeB[mois], signe));
                    }
                }
                // si on a une valeur manquante autre que Plus et Négatif je renvoie 0
                else
                    listeValeursSigne.Add(mois, 0);
            }

            return listeValeursSigne;
        }

        /// <summary>
        /// Calcul l'opérande de type constante.
        /// </summary>
        /// <param name="listeMois">Liste des dates des mois</param>
        /// <param name="valeur">Valeur de la constante</param>
        /// <returns>Operande calculé</returns>
        public static Dictionary<DateTime, decimal> ObtenirOperandeConstante(List<DateTime> listeMois, decimal valeur, DateTime? dateValidation)
        {
            // A month repeated in listeMois makes ToDictionary throw on the duplicate key.
            return listeMois.Where(mois => EstDateInfOuEgaleDateValidation(mois, dateValidation)).ToDictionary(mois => mois, mois => valeur);
        }

        /// <summary>
        /// Obtient la valeur du compte dans la ligne de balance en fonction de la rubrique de fonction et du type de solde
        /// </summary>
        public static decimal ObtenirValeurLigneBalance(LigneBalanceTableauBord ligneBalance,
                                                        FonctionIndicateurComptableRubCat fonction,
                                                        TypeSoldeIndicateurComptable typeSolde)
        {
            switch (fonction)
            {
                // Signed balance in the requested direction. With debit 150 and credit 100: 50 for
                // SoldeDebiteur, and −50 for any other type.
                case FonctionIndicateurComptableRubCat.SoldeDebiteurOuCrediteur:
                    if (typeSolde == TypeSoldeIndicateurComptable.SoldeDebiteur)
                    {
                        return ligneBalance.CumulDebit.GetValueOrDefault() - ligneBalance.CumulCredit.GetValueOrDefault();
                    }
                    return ligneBalance.CumulCredit.GetValueOrDefault() - ligneBalance.CumulDebit.GetValueOrDefault();

                case FonctionIndicateurComptableRubCat.SoldeDebiteur:
                    // The debit balance is floored at zero. Debit 150 and credit 100 give 50;
                    // debit 100 and credit 150 give 0.
                    return Math.Max(ligneBalance.CumulDebit.GetValueOrDefault() - ligneBalance.CumulCredit.GetValueOrDefault(), 0);

                case FonctionIndicateurComptableRubCat.SoldeCrediteur:
                    // Mirror of the debit case: credit minus debit when credit is larger,
                    // otherwise zero.
                    return ligneBalance.CumulCredit.GetValueOrDefault() > ligneBalance.CumulDebit.GetValueOrDefault()
                        ? ligneBalance.CumulCredit.GetValueOrDefault() - ligneBalance.CumulDebit.GetValueOrDefault()
                        : 0;

                // Movements and quantities return the raw cumulative field; a null field counts as
                // zero in every case.
                case FonctionIndicateurComptableRubCat.MvtDebiteur:
                    return ligneBalance.CumulDebit.GetValueOrDefault();

                case FonctionIndicateurComptableRubCat.MvtCrediteur:
                    return ligneBalance.CumulCredit.GetValueOrDefault();

                case FonctionIndicateurComptableRubCat.Qte1:
                    return ligneBalance.CumulQte1.GetValueOrDefault();

                case FonctionIndicateurComptableRubCat.Qte2:
                    return ligneBalance.CumulQte2.GetValueOrDefault();

                default:
                    return decimal.Zero;
            }
        }

        /// <summary>
        /// Obtient la valeur en prenant en compte l'opérateur signe
        /// </summary>
        public static decimal ObtenirValeurSigne(decimal valeurA, decimal valeurB, SigneIndicateur signe)
        {
            switch (signe)
            {
                case SigneIndicateur.SignePlus:
                    return valeurA + valeurB;
                case SigneIndicateur.SigneMoins:
                    return valeurA - valeurB;
                case SigneIndicateur.SigneMultplier:
                    return valeurA * valeurB;
                case SigneIndicateur.SigneDiviser:
                    // Division by zero returns zero rather than raising DivideByZeroException.
                    return valeurB != decimal.Zero ? valeurA / valeurB : decimal.Zero;
                default:
                    return decimal.Zero;
            }
        }

        #endregion

        #region Obtenir Donnees Indicateur

        /// <summary>
        /// Récupère la liste des couples intervalles de comptes de l'indicateur
        /// </summary>
        public static List<IntervalleCompteBalance> ObtenirListeIntervalleCompte(Indicateur indicateur)
        {
            List<IntervalleCompteBalance> listeIntervalleCompte = new List<IntervalleCompteBalance>();

            // Account-type lines give their intervals as stored, without completing them to full
            // account length.
            if (indicateur.TypeIndicateur == TypeIndicateur.TypeIndicateurCompte && indicateur.ListeLignesIndicateurComptable.IsNotNullOrEmpty())
            {
                return indicateur.ListeLignesIndicateurComptable.Select(ligne => new IntervalleCompteBalance
                {
                    CompteDebut = ligne.CompteDebut,
                    CompteFin = ligne.CompteFin,
                }).ToList();
            }
            else if (indicateur.TypeIndicateur == TypeIndicateur.TypeIndicateurCalcul && indicateur.ListeLignesIndicateurCalcul.IsNotNullOrEmpty())
            {
                // Calculation indicators collect intervals only from linked indicators,
                // recursively; constant lines contribute nothing, and the lists are merged with
                // Union.
                return indicateur.ListeLignesIndicateurCalcul
                .Where(ligne => ligne.IndicateurLie != null)
                .Select(ligne => ObtenirListeIntervalleCompte(ligne.IndicateurLie))
                .Aggregate(new List<IntervalleCompteBalance>(), (cumul, ensambleIntervalles) => cumul.Union(ensambleIntervalles).ToList());
            }
            // Any other type, or an indicator with no lines of its type, gives an empty list.
            return listeIntervalleCompte;
        }

        /// <summary>
        /// Récupère la liste des journaux à exclure
        /// </summary>
        public static List<TypeJournal> ObtenirJournauxAExclure(Indicateur indicateur)
        {
            if (indicateur.TypeIndicateur == TypeIndicateur.TypeIndicateurCalcul && indicateur.ListeLignesIndicateurCalcul.IsNotNullOrEmpty())
            {
                // Only linked indicators matter here; constant lines have no journals.
                List<Indicateur> listeIndicateur = indicateur.ListeLignesIndicateurCalcul
                    .Where(ligne => ligne.IndicateurLie != null)
                    .Select(ligne => ligne.IndicateurLie)
                    .ToList();

                if (listeIndicateur.Any())
                {
                    // The indicator's own exclusions are intersected with the result of the list
                    // overload for its linked indicators.
                    return indicateur.TypesJournauxExclus.Intersect(ObtenirJournauxAExclure(listeIndicateur)).ToList();
                }
            }
            // With no linked indicators, the indicator's own exclusion list is returned as the
            // same instance, not a copy.
            return indicateur.TypesJournauxExclus;
        }

        /// <summary>
        /// Récupère la liste des journaux à exclure.
        /// </summary>
        public static List<TypeJournal> ObtenirJournauxAExclure(List<Indicateur> listeIndicateur)
        {
            List<TypeJournal> journauxAExclure = new List<TypeJournal>();
            if (listeIndicateur.IsNotNullOrEmpty())
            {
                // Each indicator's exclusions are folded into the accumulator with Intersect,
                // starting from journauxAExclure.
                return listeIndicateur.Select(indicateur => ObtenirJournauxAExclure(indicateur))
                    .Aggregate(journauxAExclure, (accum, ensembreJournaux) => accum.Intersect(ensembreJournaux).ToList());
            }
            return journauxAExclure;
        }
        /// <summary>
        ///  Retounne le couple (compte le plus grand, compte le plus petit) des intervalles de comptes de tous les indicateurs  
        /// </summary>
        /// <param name="tableaux">Liste des tableaux</param>
        /// <param name="longeurCompte">Taille du compte</param>
        public static Tuple<string, string> ObtenirPlageComptePourCalculBalance(List<TableauBord> tableaux, int longeurCompte)
        {
            List<Tuple<string, string>> plageCompte = new List<Tuple<string, string>>();
            // Dashboards with a null indicator list are skipped; each indicator contributes every
            // range from its own lines and from its linked indicators.
            foreach(TableauBord t in tableaux.Where(t => t.ListeIndicateur != null)) 
            {
                foreach(IndicateurTableauBord i in t.ListeIndicateur)
                {
                    plageCompte.AddRange(ObtenirPlageCompte(i.Indicateur,longeurCompte));
                } 
            }
            // compteMax starts at the highest padded account and is lowered to the smallest range
            // start; compteMin starts at 1 followed by zeros and is raised to the largest range
            // end.
            var compteMax = "9".PadRight(longeurCompte, 'Z');
            var compteMin = "1".PadRight(longeurCompte, '0');

            foreach(Tuple<string, string> plage in plageCompte)
            {
                var compteDebut = plage.Item1;
                var compteFin = plage.Item2;
                
                // Trace with length 6 and ranges (401000, 409ZZZ) and (601000, 607ZZZ): compteMax
                // becomes 401000 and compteMin becomes 607ZZZ.
                if (string.CompareOrdinal(compteMax, compteDebut) > 0) 
                {
                    compteMax = compteDebut;
                }
                
                if (string.CompareOrdinal(compteFin, compteMin) > 0) 
                {
                    compteMin = compteFin;
                }
            }
            // The pair is put in ascending ordinal order, so the trace above returns (401000,
            // 607ZZZ). With no ranges, it returns (100000, 9ZZZZZ) for length 6.
            return ObtenirPlageCompteOrdonnee(compteMax, compteMin);
        }

        /// <summary>
        /// Retourne la liste des intervalles de comptes de tous les type de calculs de l'indicateur
        /// </summary>
        /// <param name="indicateur">Indicateur</param>
        /// <param name="longeurCompte">Taille du compte</param>
        private static List<Tuple<string,string>> ObtenirPlageCompte(Indicateur indicateur, int longeurCompte)
        {
            var plageCompteIndicateurActuel = new List<Tuple<string, string>>();
            // Unlike ObtenirListeIntervalleCompte, both line lists are read whatever the indicator
            // type, and ends are padded here: the start with 0 and the end with Z.
            if (indicateur.ListeLignesIndicateurComptable.IsNotNullOrEmpty())
            {
                foreach (LigneIndicateurComptable l in indicateur.ListeLignesIndicateurComptable)
                {
                    plageCompteIndicateurActuel.Add(new Tuple<string, string>(l.CompteDebut.PadRight(longeurCompte, '0'), l.CompteFin.PadRight(longeurCompte, 'Z')));
                }
            }

            if (indicateur.ListeLignesIndicateurCalcul.IsNotNullOrEmpty())
            {

                // Recurses into each linked indicator, so nested calculations add their account
                // ranges too.
                foreach (LigneIndicateurCalcul l in indicateur.ListeLignesIndicateurCalcul.Where(ind => ind.IndicateurLie != null))
                {
                    plageCompteIndicateurActuel.AddRange(ObtenirPlageCompte(l.IndicateurLie, longeurCompte));
                }
            }
            return plageCompteIndicateurActuel;
        }

        /// <summary>
        /// Ordone la plage des comptes
        /// </summary>
        /// <param name="compteDebut">Compte de début</param>
        /// <param name="compteFin">Compte de fin</param>
        private static Tuple<string, string> ObtenirPlageCompteOrdonnee(string compteDebut, string compteFin)
        {
            // Uses ordinal comparison, matching the comparisons in
            // ObtenirPlageComptePourCalculBalance.
            if (string.CompareOrdinal(compteDebut, compteFin) > 0)
            {
                return new Tuple<string, string>(compteFin, compteDebut);
            }
            else
            {
                return new Tuple<string, string>(compteDebut, compteFin);
            }
        }

        /// <summary>
        /// Filtre les données de la balance par date en fonction de la période.
        /// </summary>
        public static List<LigneBalanceTableauBord> ObtenirDonneesBalanceParPeriode(List<LigneBalanceTableauBord> listeLigneBalance,
                                                                                    PeriodeCalculTbb periodeCourante,
                                                                                    List<PeriodeCalculTbb> listePeriode,
                                                                                    PeriodeIndicateurComptable periode)
        {
            var listeExerciceOrdonnee = listePeriode.OrderBy(per => per.DateDebut).ToList();
            // If the current period is not found, the index is −1 and the Math.Max guards below
            // fall back to the earliest period.
            var indexExercice = ChercherIndexPériode(listeExerciceOrdonnee, periodeCourante);

            DateTime dateDebut = periodeCourante.DateDebut;
            // The start moves back two or one periods in the sorted list, clamped at the first.
            // For example, index 3 with N-2 starts at period 1, while index 1 with N-2 starts at
            // period 0.
            if (periode == PeriodeIndicateurComptable.PeriodeNMoins2)
            {
                dateDebut = listeExerciceOrdonnee[Math.Max(0, indexExercice - 2)].DateDebut;
            }
            else if (periode == PeriodeIndicateurComptable.PeriodeNMoins1)
            {
                dateDebut = listeExerciceOrdonnee[Math.Max(0, indexExercice - 1)].DateDebut;
            }
            // The end is always the current period's end, so N-1 and N-2 selections also include
            // every month through the current period.
            var dateFin = periodeCourante.DateFin;
            return listeLigneBalance.Where(ligne => FiltrerLigneParDates(ligne, dateDebut, dateFin)).ToList();
        }

        /// <summary>
        /// Filtre les lignes de la balance entre la date de début et de fin passé en paramètre
        /// </summary>
        public static bool FiltrerLigneParDates(LigneBalanceTableauBord ligneBalance, DateTime dateDebut, DateTime dateFin)
        {
            // Both bounds are inclusive.
            return ligneBalance.AnneeMois.IsGreaterThanOrEqualTo(dateDebut) && ligneBalance.AnneeMois.IsLessThanOrEqualTo(dateFin);
        }

        /// <summary>
        /// Filtre la liste de lignes de balance pour exclure les journaux souhaités
        /// </summary>
        public static List<LigneBalanceTableauBord> ExclureJournaux(List<LigneBalanceTableauBord> listeLigneBalance, List<TypeJournal> listeJournauxAExclure)
        {
            if (listeJournauxAExclure.IsNullOrEmpty())
            {
                return listeLigneBalance;
            }
            // A line with no journal type is treated as AN, so it is dropped whenever AN is
            // excluded.
            return listeLigneBalance.Where(ligne => !listeJournauxAExclure.Contains(ligne.TypeJournal.GetValueOrDefault(TypeJournal.AN))).ToList();
        }

        /// <summary>
        /// Fusion les données de balance pour obtenir des données de balance unique par date et compte, en additionnant les crédits, débits et qte.
        /// </summary>
        public static List<LigneBalanceTableauBord> FusionnerDonneesBalanceParDateEtCompte(List<LigneBalanceTableauBord> listeLigneBalance, int tailleCompte)
        {
            var dictionnaireFusionDonneesBalance = new Dictionary<DateTime, Dictionary<string, LigneBalanceTableauBord>>();

            foreach (var ligne in listeLigneBalance)
            {
                var date = ligne.AnneeMois;
                // Accounts are completed with zeros before keying, so lines whose accounts
                // complete to the same string are merged into one line per month.
                var compte = CompteRules.CompleterCompte(ligne.Compte, CaractereCompletionCompte.Zero, tailleCompte);
                if (!dictionnaireFusionDonneesBalance.ContainsKey(date))
                {
                    dictionnaireFusionDonneesBalance[date] = new Dictionary<string, LigneBalanceTableauBord>();
                }
                if (!dictionnaireFusionDonneesBalance[date].ContainsKey(compte))
                {
                    // The first line seen for a month and account is copied with its journal type
                    // forced to AN and null amounts set to zero.
                    dictionnaireFusionDonneesBalance[date][compte] = CreerDonneesBalanceTableauBord(ligne.Annee, ligne.Mois, compte, TypeJournal.AN, ligne.CumulDebit.GetValueOrDefault(0), ligne.CumulCredit.GetValueOrDefault(0), ligne.CumulQte1.GetValueOrDefault(0), ligne.CumulQte2.GetValueOrDefault(0));
                }
                else
                {
                    // Later lines for the same key are added in; SommeDonneesBalance keeps the
                    // existing line's year, month, account and journal type.
                    dictionnaireFusionDonneesBalance[date][compte] = SommeDonneesBalance(dictionnaireFusionDonneesBalance[date][compte], ligne);
                }
            }
            // The output order follows dictionary enumeration order, not the input order.
            return dictionnaireFusionDonneesBalance.SelectMany(cleValeur => cleValeur.Value.Values).ToList();
        }

        /// <summary>
        /// Fusionne deux données de balance en additionnant les crédits, débits et qte
        /// </summary>
        public static LigneBalanceTableauBord SommeDonneesBalance(LigneBalanceTableauBord donneesA, LigneBalanceTableauBord donneesB)
        {
            // Only the four amounts are summed, treating null as zero; all other fields come from
            // donneesA.
            return CreerDonneesBalanceTableauBord(donneesA.Annee, donneesA.Mois, donneesA.Compte, donneesA.TypeJournal.GetValueOrDefault(TypeJournal.AN),
                                donneesA.CumulDebit.GetValueOrDefault() + donneesB.CumulDebit.GetValueOrDefault(),
                                donneesA.CumulCredit.GetValueOrDefault() + donneesB.CumulCredit.GetValueOrDefault(),
                                donneesA.CumulQte1.GetValueOrDefault() + donneesB.CumulQte1.GetValueOrDefault(),
                                donneesA.CumulQte2.GetValueOrDefault() + donneesB.CumulQte2.GetValueOrDefault());
        }

        /// <summary>
        /// Crée un données de la balance.
        /// </summary>
        public static LigneBalanceTableauBord CreerDonneesBalanceTableauBord(int annee, int mois, string compte, TypeJournal typeJournal, decimal debit, decimal credit, decimal q1, decimal q2)
        {
            return new LigneBalanceTableauBord
            {
                Annee = annee,
                Mois = mois,
                Compte = compte,
                TypeJournal = typeJournal,
                CumulDebit = debit,
                CumulCredit = credit,
                CumulQte1 = q1,
                CumulQte2 = q2
            };
        }
        /// <summary>
        /// Récupère la liste des valeurs d'indicateur de type saisie comprise dans l'intervalle de temps désiré
        /// </summary>
        public static List<ValeurIndicateurMois> ObtenirValeursIndicateursSaisieParPeriode(List<ValeurIndicateurMois> valeursIndicateursSaisie, PeriodeCalculTbb periode)
        {
            // Both bounds are inclusive, using the helper comparisons on the month date.
            return valeursIndicateursSaisie
                .Where(valeurIndSaisie => valeurIndSaisie.Mois.IsGreaterThanOrEqualTo(periode.DateDebut) && valeurIndSaisie.Mois.IsLessThanOrEqualTo(periode.DateFin))
                .ToList();
        }

        /// <summary>
        /// Récupère le couple des dates des tableaux maximum et minimum.
        /// </summary>
        public static Tuple<DateTime, DateTime> ObtenirDatesMaxEtMin(List<PeriodeCalculTbb> listePeriodes)
        {
            // Min and Max throw on an empty list; the pair is the earliest start and the latest
            // end, which may come from different periods.
            var dateDebutMin = listePeriodes.Select(e => e.DateDebut).Min();
            var dateFinMax = listePeriodes.Select(e => e.DateFin).Max();
            return new Tuple<DateTime, DateTime>(dateDebutMin, dateFinMax);
        }
        #endregion

        #region Obtenir Période

        /// <summary>
        /// Calcul la liste des périodes d'exercice en tenant compte des périodes n-1 et n-2 si besoin d'un calcul PB 
        /// </summary>
        public static List<PeriodeCalculTbb> ObtenirListePeriodePourBalance(List<PeriodeCalculTbb> listePeriodeACharger, PeriodeIndicateurComptable periode)
        {
            List<PeriodeCalculTbb> listeExerciceCharge = new List<PeriodeCalculTbb>();
            // The input periods are copied into a new list, so the caller's list is not modified.
            listeExerciceCharge.AddRange(listePeriodeACharger);
            //période courante
            var dateDebut = listePeriodeACharger.Min(p => p.DateDebut);
            var dateFin = listePeriodeACharger.Min(p => p.DateFin);

            // N-1 adds one period one year back; N-2 adds both the one-year and the two-year
            // shifts. The current period adds nothing.
            if (periode == PeriodeIndicateurComptable.PeriodeNMoins1)
            {
                // période en cours - 1 an
                listeExerciceCharge.Add(new PeriodeCalculTbb { DateDebut = dateDebut.AddYears(-1), DateFin = dateFin.AddYears(-1) });
            }
            else if (periode == PeriodeIndicateurComptable.PeriodeNMoins2)
            {
                // période en cours - 1 an
                listeExerciceCharge.Add(new PeriodeCalculTbb { DateDebut = dateDebut.AddYears(-1), DateFin = dateFin.AddYears(-1) });
                // période en cours - 2 ans
                listeExerciceCharge.Add(new PeriodeCalculTbb { DateDebut = dateDebut.AddYears(-2), DateFin = dateFin.AddYears(-2) });
            }

            // Sorted by start so later index lookups, which assume ascending order, line up.
            return listeExerciceCharge.OrderBy(exercice => exercice.DateDebut).ToList();
        }

        /// <summary>
        /// Cherche l'index de l'exercice dont la liste est trié en fonction de la date de début et de fin
        /// </summary>
        private static int ChercherIndexExercice(List<PeriodeCalculTbb> listeExercice, DateTime dateDebut, DateTime dateFin)
        {
            // Returns −1 when no period has exactly these start and end dates.
            return listeExercice.FindIndex(exercice => exercice.DateDebut.IsEqualTo(dateDebut) && exercice.DateFin.IsEqualTo(dateFin));
        }

        /// <summary>
        /// Cherche l'index de la période n,n+1,n+2 dont la liste est trié en fonction sa date de début et de fin
        /// </summary>
        private static int ChercherIndexPériode(List<PeriodeCalculTbb> listePeriode, PeriodeCalculTbb periode)
        {
            return ChercherIndexExercice(listePeriode, periode.DateDebut, periode.DateFin);
        }
        /// <summary>
        /// Obtient la liste des périodes de références en fonction des périodes concerné par l'indicateur
        /// </summary>
        public static Dictionary<PeriodeIndicateurComptable, List<DateTime>> ObtenirListeMoisParPeriodeIndicateurComptable(PeriodeCalculTbb periode, List<PeriodeCalculTbb> listePeriode)
        {
            // All three keys are always present, so lookups by period never fail; a period without
            // a matching exercise keeps an empty month list.
            var listeMoisParPeriode = new[] { PeriodeIndicateurComptable.PeriodeEnCours, PeriodeIndicateurComptable.PeriodeNMoins1, PeriodeIndicateurComptable.PeriodeNMoins2 }
            .ToDictionary(periodeInd => periodeInd, periodeInd => new List<DateTime>());

            var listeExerciceOrdonnee = listePeriode.OrderBy(ex => ex.DateDebut).ToList();
            // The previous and before-previous exercises are the neighbours by start date. A
            // period not found in the list leaves all three lists empty.
            var indexExercice = ChercherIndexExercice(listeExerciceOrdonnee, periode.DateDebut, periode.DateFin);
            if (indexExercice >= 0)
            {
                listeMoisParPeriode[PeriodeIndicateurComptable.PeriodeEnCours] = ObtenirListeMois(listeExerciceOrdonnee[indexExercice]);
                if (indexExercice >= 1)
                {
                    listeMoisParPeriode[PeriodeIndicateurComptable.PeriodeNMoins1] = ObtenirListeMois(listeExerciceOrdonnee[indexExercice - 1]);
                }
                if (indexExercice >= 2)
                {
                    listeMoisParPeriode[PeriodeIndicateurComptable.PeriodeNMoins2] = ObtenirListeMois(listeExerciceOrdonnee[indexExercice - 2]);
                }
            }
            return listeMoisParPeriode;
        }
        #endregion

        #region Explications Valeurs

        /// <summary>
        /// Gère le tri et récupère les n première données des comptes nécessaires à l'affichage des résultats chiffré détaillé
        /// </summary>
        /// <param name="valeursCompte">Valeurs des comptes de l'indicateur</param>
        /// <param name="listeMois">Liste des mois</param>
        /// <param name="nombreElementsADetailler">Nombre de données à retourner (n premières) triées par ordre décroissant</param>
        /// <param name="dateValidation">Date de validation du tableau</param>
        public static List<DonneesCompteTableauBord> ObtenirListeDonneesCompte(Dictionary<string, Dictionary<DateTime, decimal>> valeursCompte,
                                                                               List<DateTime> listeMois, int nombreElementsADetailler, DateTime? dateValidation, List<string> listePremiersNumeroCompte)
        {
            // A count of zero or less means all accounts. For example, 3 requested out of 10
            // accounts gives 3.
            int nbElements = (nombreElementsADetailler > 0) ? Math.Min(nombreElementsADetailler, valeursCompte.Count) : valeursCompte.Count;

            List<DonneesCompteTableauBord> listeComptes = new List<DonneesCompteTableauBord>();

            // Rows follow the reference list order, normally from
            // ObtenirListeDonneesCompteReference. An account in that list with no values gets a
            // zero row, limited to months up to the validation month.
            foreach (var numeroCompte in listePremiersNumeroCompte)
            {
                if (valeursCompte.TryGetValue(numeroCompte, out var element))
                {
                    listeComptes.Add(new DonneesCompteTableauBord()
                    {
                        NumeroCompte = numeroCompte,
                        ListeValeurs = element
                    });
                }
                else
                {
                    listeComptes.Add(new DonneesCompteTableauBord()
                    {
                        NumeroCompte = numeroCompte,
                        ListeValeurs = ObtenirOperandeConstante(listeMois, decimal.Zero, dateValidation)
                    });
                }
            }

            // On ajoute une ligne pour tous les éléments restants > nombreElementsADetailler 
            if (valeursCompte.Count > nbElements)
            {
                DonneesCompteTableauBord autresElements = new DonneesCompteTableauBord()
                {
                    NumeroCompte = "",
                    ListeValeurs = valeursCompte.Where(i => !listePremiersNumeroCompte.Contains(i.Key)).Select(entreeCompteOperande => entreeCompteOperande.Value)
                                                .Aggregate(ObtenirOperandeConstante(listeMois, decimal.Zero, dateValidation), (cumul, operande) => ObtenirOperandeSigne(cumul, operande, SigneIndicateur.SignePlus, listeMois))
                };
                listeComptes.Add(autresElements);
            }

            return listeComptes;
        }

        /// <summary>
        /// Gère le tri et récupère les n première données des comptes nécessaires à l'affichage des résultats chiffré détaillé
        /// </summary>
        /// <param name="valeursCompte">Valeurs des comptes de l'indicateur</param>
        /// <param name="nombreElementsADetailler">Nombre de données à retourner (n premières) triées par ordre décroissant</param>
        public static List<string> ObtenirListeDonneesCompteReference(Dictionary<string, Dictionary<DateTime, decimal>> valeursCompte, int nombreElementsADetailler)
        {
            // Same rule as ObtenirListeDonneesCompte, so both methods agree on how many accounts
            // are detailed.
            int nbElements = (nombreElementsADetailler > 0) ? Math.Min(nombreElementsADetailler, valeursCompte.Count) : valeursCompte.Count;

            // Accounts are ranked by the absolute value of their total across all months. For
            // example, totals A = −50, B = 30 and C = 10 with 2 requested give A, then B.
            return valeursCompte.OrderByDescending(entree => System.Math.Abs(entree.Value.Values.Sum()))
                                .Take(nbElements)
                                .Select(v => v.Key)
                                .ToList();
        }
        #endregion

        #region List<DateTime> pour a partir de ExerciceDLL
        /// <summary>
        /// Obtient la liste des mois d'un intervalle time
        /// </summary>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        public static List<DateTime> ObtenirListeMois(DateTime? dateDebut, DateTime? dateFin)
        {
            List<DateTime> listeMois = new List<DateTime>();
            // A null end becomes DateTime.MinValue, so the loop then adds only the start month.
            DateTime date1GDT = dateDebut.GetValueOrDefault();
            DateTime date1GFT = dateFin.GetValueOrDefault();

            // A null start gives an empty list.
            if (dateDebut != null)
            {
                //On calcule la période
                DateTime dateCourante = new DateTime(date1GDT.Year, date1GDT.Month, 1);
                // Both dates are reduced to the first of their month, so the day of month does not
                // matter.
                DateTime dateFinExercice = new DateTime(date1GFT.Year, date1GFT.Month, 1);

                //Boucle sur la période
                do
                {
                    DateTime dateCourantePourListe = new DateTime(dateCourante.Ticks);
                    listeMois.Add(dateCourantePourListe);
                    dateCourante = dateCourante.AddMonths(1);
                } while (dateCourante.CompareTo(dateFinExercice) <= 0);
            }

            return listeMois;
        }
        /// <summary>
        /// Obtient la liste des mois d'un intervalle time
        /// </summary>
        /// <param name="periode">Période</param>
        public static List<DateTime> ObtenirListeMois(PeriodeCalculTbb periode)
        {
            return ObtenirListeMois(periode.DateDebut, periode.DateFin);
        }
        #endregion


        /// <summary>
        /// Indique si on doit faire le calcul du détail ou pas
        /// </summary>
        public static bool EstDoitCalculerDetail(IndicateurTableauBord indicateur)
        {
            // Detail is computed only for detailable account-type indicators that have lines.
            if (indicateur.EstDetaillable
                && indicateur.Indicateur.TypeIndicateur == TypeIndicateur.TypeIndicateurCompte
                && indicateur.Indicateur.ListeLignesIndicateurComptable.IsNotNullOrEmpty())
            {
                // Any line that multiplies or divides turns detail off for the whole indicator.
                return !indicateur.Indicateur.ListeLignesIndicateurComptable
                        .Exists(ligne => ligne.Signe == SigneIndicateur.SigneMultplier || ligne.Signe == SigneIndicateur.SigneDiviser);
            }
            return false;
        }

        /// <summary>
        /// Test si la date de l'indicateur est inférieure ou égale à la date de validation
        /// </summary>
        /// <param name="dateIndicateur">La date de l'indicateur</param>
        /// <param name="dateValidation">La date de validation</param>
        /// <returns></returns>
        public static bool EstDateInfOuEgaleDateValidation(DateTime dateIndicateur, DateTime? dateValidation)
        {
            // Without a validation date, every month passes.
            if (dateValidation.HasValue)
            {
                // Only year and month are compared, so any day within the validation month passes.
                // For example, with validation 15 Mar 2024, 1 Mar 2024 passes and 1 Apr 2024 does
                // not.
                if (dateIndicateur.Year < dateValidation.Value.Year)
                    return true;
                if (dateIndicateur.Year == dateValidation.Value.Year)
                    return dateIndicateur.Month <= dateValidation.Value.Month;
                return false;
            }
            return true;
        }

    }
}

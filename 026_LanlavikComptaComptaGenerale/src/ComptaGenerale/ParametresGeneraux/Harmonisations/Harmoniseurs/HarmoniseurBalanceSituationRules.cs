/*
 * Renames accounts and analytic activities inside situation balances during a harmonisation, and
 * picks which closed fiscal years such a harmonisation covers. For general balance lines the
 * account id is simply rewritten on each line. For analytic lines, each line moving to a new
 * account or activity is first matched against an existing line that already has the resulting
 * keys. On a match the two lines are summed and the source is removed; otherwise the source is
 * rewritten in place. Matching rests on the origin activity, activity sets compared by membership,
 * and the attributes compared in RechercherInfosCommunesLigneBalanceAnalytique, and every change
 * is made in place on the lists and line objects passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    /// <summary>
    /// Holds no state: every method works only on its arguments, and the analytic methods mutate
    /// the given list and its line objects directly.
    /// </summary>
    public static class HarmoniseurBalanceSituationRules
    {
        /// <summary>
        /// Retourner les exercices a traitere par l'harmonisation de balance de situation
        /// </summary>
        /// <param name="scenario">Scenario de l'harmonisation</param>
        /// <param name="listeExercice">Liste des exercices a traiter</param>
        /// <returns>Liste des exercices retournes</returns>
        public static List<Exercice> ObtenirListeExerciceATraiter(ScenarioHarmonisation scenario, List<Exercice> listeExercice)
        {
            // Returned empty when neither generation flag is set or when too few closed years
            // exist.
            var listeExercicesRetours = new List<Exercice>();

            if (scenario.EstGenererBalanceSituationN1 || scenario.EstGenererBalanceSituationN2)
            {
                // Only closed years count, sorted by end date with the latest first. Index 0 is
                // therefore the latest closed year (N1) and index 1 the one before it (N2).
                // Example: closed years ending at t1 < t2 < t3 give [t3, t2, t1].
                var listeExercicesCydes = listeExercice.Where(e => e.EtatExerciceId == EtatExercice.Clos).OrderByDescending(e => e.DtFin).ToList();

                // Ajout de l'exercice N1 si besoin
                if (scenario.EstGenererBalanceSituationN1 && listeExercicesCydes.Count >= 1)
                {
                    listeExercicesRetours.Add(listeExercicesCydes[0]);
                }
                // Checked independently of N1. With only N2 requested and two closed years, the
                // result holds just the second-latest year. With N2 requested but only one closed
                // year, nothing is added for it.
                if (scenario.EstGenererBalanceSituationN2 && listeExercicesCydes.Count >= 2)
                {
                    listeExercicesRetours.Add(listeExercicesCydes[1]);
                }
            }

            return listeExercicesRetours;
        }

        /// <summary>
        /// Harmonisation de balance de situation
        /// </summary>
        /// <param name="balance">Balance à harmoniser</param>
        /// <param name="correspondanceComptes">Correspondance entre comptes à harmoniser</param>
        /// <param name="listeCompte">Liste des comptes généraux</param>
        public static void HarmoniserBalanceSituation(List<Balance> balance, CorrespondanceComptes correspondanceComptes, List<Compte> listeCompte)
        {
            // Both codes are resolved against the general account list. If either code is not
            // found, the method returns without touching the balance.
            Guid? ancienCompteId = CompteRules.DonnerIdDepuisNumero(listeCompte, correspondanceComptes.AncienCode);
            Guid? nouveauCompteId = CompteRules.DonnerIdDepuisNumero(listeCompte, correspondanceComptes.NouveauCode);

            if (ancienCompteId.HasValue && nouveauCompteId.HasValue)
            {
                // Harmonisation des comptes balance de situation
                foreach (var ligne in balance.Where(l => l.CompteId.Equals(ancienCompteId.Value)))
                {
                    // Lines are only relabelled, never merged, so several lines may end up on the
                    // new account. Changing a property while enumerating the Where query works
                    // because the list itself is not modified.
                    ligne.CompteId = nouveauCompteId.Value;

                    // When the correspondence asks for inverted quantities, quantity 1 and
                    // quantity 2 are swapped for both credit and debit. Example: Q1 credit 4 and
                    // Q2 credit 9 become Q1 credit 9 and Q2 credit 4.
                    if (correspondanceComptes.EstInverserQuantites)
                    {
                        decimal tempCreditQte = ligne.CumulQte1Credit;
                        decimal tempDebitQte = ligne.CumulQte1Debit;
                        ligne.CumulQte1Credit = ligne.CumulQte2Credit;
                        ligne.CumulQte1Debit = ligne.CumulQte2Debit;
                        ligne.CumulQte2Credit = tempCreditQte;
                        ligne.CumulQte2Debit = tempDebitQte;
                    }
                }
            }
        }

        /// <summary>
        /// Harmoniser comptes analytiques de balance analytique
        /// </summary>
        /// <param name="balanceAnalytique">Balance analytique</param>
        /// <param name="correspondanceCompte">Correspondance de comptes à harmoniser</param>
        /// <param name="listeCompte">Liste des comptes générals</param>
        public static void HarmoniserCompteBalanceAnalytiqueSituation(List<LigneCalculAnalytique> balanceAnalytique, CorrespondanceComptes correspondanceCompte,
            List<Compte> listeCompte)
        {
            Guid? ancienCompteId = CompteRules.DonnerIdDepuisNumero(listeCompte, correspondanceCompte.AncienCode);
            Guid? nouveauCompteId = CompteRules.DonnerIdDepuisNumero(listeCompte, correspondanceCompte.NouveauCode);

            if (ancienCompteId.HasValue && nouveauCompteId.HasValue)
            {
                // ToList takes a snapshot of the old-account lines because the loop removes items
                // from balanceAnalytique. Enumerating the live query would throw as soon as the
                // list changes.
                foreach (LigneCalculAnalytique ligne in balanceAnalytique.Where(lig => GuidHelper.IsEqual(lig.CompteId, ancienCompteId)).ToList())
                {
                    // Looks for a line already on the new account with the same keys. A line
                    // relabelled earlier in this same loop qualifies too, so a later old-account
                    // line with the same keys is summed into it instead of producing a second
                    // line.
                    var ligneBalAna = RechercheLigneBalanceAnalytiqueACumulerCompte(ligne, nouveauCompteId.Value, balanceAnalytique);
                    if (ligneBalAna != null)
                    {
                        // Adds the old-account line's amounts and quantities into the match, then
                        // removes the old line so its values are not counted twice.
                        regrouperLigneBalAna(correspondanceCompte.EstInverserQuantites, ligne, ligneBalAna);

                        // The line is looked up again with object.Equals and that instance is
                        // removed; Remove also relies on Equals and drops the first equal item.
                        ligneBalAna = balanceAnalytique.FirstOrDefault(i => object.Equals(i, ligne));
                        if (ligneBalAna != null)
                        {
                            balanceAnalytique.Remove(ligneBalAna);
                        }
                    }
                    else
                    {
                        // With no match, the line itself moves to the new account, with quantities
                        // swapped when required, so the list size is unchanged.
                        ligneBalAna = balanceAnalytique.FirstOrDefault(i => object.Equals(i, ligne));
                        if (ligneBalAna != null)
                        {
                            ligneBalAna.CompteId = nouveauCompteId.Value;
                            if (correspondanceCompte.EstInverserQuantites)
                            {
                                InverserQuantitesSurLigneBalAna(ligneBalAna);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Regrouper les lignes de balance analytique ayant le même compte et les mêmes affectations analytiques
        /// </summary>
        /// <param name="estInverserQuantites">True si inversion de quantités</param>
        /// <param name="ligne">ligne de balance analytique à harmoniser</param>
        /// <param name="ligneBalAna">ligne de balance analytique la plus proche des affectations de l'ancienne ligne</param>
        private static void regrouperLigneBalAna(bool estInverserQuantites, LigneCalculAnalytique ligne, LigneCalculAnalytique ligneBalAna)
        {
            // Amounts are summed directly, while the nullable quantities go through the Add
            // helper.
            ligneBalAna.MontantCredit = ligneBalAna.MontantCredit + ligne.MontantCredit;
            ligneBalAna.MontantDebit = ligneBalAna.MontantDebit + ligne.MontantDebit;

            if (estInverserQuantites)
            {
                // With inversion, the source's quantity 2 feeds the target's quantity 1 and the
                // reverse, as if the source had been swapped first. Example: a target with Q1
                // credit 5 and Q2 credit 1, merged with a source holding Q1 credit 2 and Q2 credit
                // 3, ends with Q1 credit 8 and Q2 credit 3.
                ligneBalAna.Quantite1Credit = ligneBalAna.Quantite1Credit.Add(ligne.Quantite2Credit);
                ligneBalAna.Quantite2Credit = ligneBalAna.Quantite2Credit.Add(ligne.Quantite1Credit);
                ligneBalAna.Quantite1Debit = ligneBalAna.Quantite1Debit.Add(ligne.Quantite2Debit);
                ligneBalAna.Quantite2Debit = ligneBalAna.Quantite2Debit.Add(ligne.Quantite1Debit);
            }
            else
            {
                // Without inversion, each quantity is added to its direct counterpart.
                ligneBalAna.Quantite1Credit = ligneBalAna.Quantite1Credit.Add(ligne.Quantite1Credit);
                ligneBalAna.Quantite1Debit = ligneBalAna.Quantite1Debit.Add(ligne.Quantite1Debit);
                ligneBalAna.Quantite2Credit = ligneBalAna.Quantite2Credit.Add(ligne.Quantite2Credit);
                ligneBalAna.Quantite2Debit = ligneBalAna.Quantite2Debit.Add(ligne.Quantite2Debit);
            }
        }

        /// <summary>
        /// Inverser les quantités
        /// </summary>
        /// <param name="ligneBalAna">Ligne balance analytique</param>
        private static void InverserQuantitesSurLigneBalAna(LigneCalculAnalytique ligneBalAna)
        {
            // (On sauvegarde la quantité 1)
            decimal? temp1Credit = null;
            // Quantity 1 is saved before it is overwritten. A null stays null, so a missing
            // quantity moves across as missing rather than as zero. Example: Q1 debit null and Q2
            // debit 6 become Q1 debit 6 and Q2 debit null.
            decimal? temp1Debit = null;
            if (ligneBalAna.Quantite1Credit.HasValue)
            {
                temp1Credit = ligneBalAna.Quantite1Credit.Value;
            }
            if (ligneBalAna.Quantite1Debit.HasValue)
            {
                temp1Debit = ligneBalAna.Quantite1Debit.Value;
            }
            // (On met la quantité 2 dans la quantité 1)
            ligneBalAna.Quantite1Credit = ligneBalAna.Quantite2Credit;
            // From here on, quantity 1 holds the former quantity 2 values, nulls included.
            ligneBalAna.Quantite1Debit = ligneBalAna.Quantite2Debit;
            // (on met la qté 1 sauvegardée dans la qté 2)
            if (temp1Credit.HasValue)
            {
                ligneBalAna.Quantite2Credit = temp1Credit;
            }
            else
            {
                ligneBalAna.Quantite2Credit = null;
            }
            if (temp1Debit.HasValue)
            {
                ligneBalAna.Quantite2Debit = temp1Debit;
            }
            else
            {
                ligneBalAna.Quantite2Debit = null;
            }
        }

        /// <summary>
        /// Rechercher dans la balance analytique si une ligne similaire existe
        /// </summary>
        /// <param name="ligne">Ligne courante à rechercher</param>
        /// <param name="nouveauCompteId">Identifiant du nouveau compte</param>
        /// <param name="balanceAnalytique">Balance analytique</param>
        /// <returns>Ligne balance analytique trouvée</returns>
        public static LigneCalculAnalytique RechercheLigneBalanceAnalytiqueACumulerCompte(LigneCalculAnalytique ligne, Guid nouveauCompteId,
            List<LigneCalculAnalytique> balanceAnalytique)
        {
            // Returns the first line in list order that meets every criterion, or null if none
            // does.
            LigneCalculAnalytique ligneBalAna = null;
            bool estTrouve = false;
            foreach (LigneCalculAnalytique item in balanceAnalytique)
            {
                // The candidate must already carry the target account, while the line being moved
                // still carries the old one.
                estTrouve = GuidHelper.IsEqual(item.CompteId, nouveauCompteId);
                if (estTrouve)
                {
                    // Origin activities match when both are null, or when both are set with equal
                    // ids. One null and one set never match.
                    if (item.ActiviteOrigine != null && ligne.ActiviteOrigine != null)
                    {
                        estTrouve = GuidHelper.IsEqual(item.ActiviteOrigine.ActiviteId, ligne.ActiviteOrigine.ActiviteId);
                    }
                    else
                    {
                        estTrouve = item.ActiviteOrigine == null && ligne.ActiviteOrigine == null;
                    }
                }
                if (estTrouve)
                {
                    // Activity sets are compared through EstListeActiviteIdentique, which tests
                    // membership with Exists, so the outcome does not depend on order.
                    var listeActiBalance = item.ListeActivite.OrderBy(b => b.ActiviteId).ToList();
                    var listeActiCourante = ligne.ListeActivite.OrderBy(c => c.ActiviteId).ToList();
                    estTrouve = EstListeActiviteIdentique(listeActiBalance, listeActiCourante);
                }
                if (estTrouve)
                {
                    // Last criterion: the shared attributes (entry class, flags, year, levels)
                    // must also agree.
                    estTrouve = RechercherInfosCommunesLigneBalanceAnalytique(ligne, item);
                }

                if (estTrouve)
                {
                    ligneBalAna = item;
                    break;
                }
            }

            return ligneBalAna;
        }

        private static bool EstListeActiviteIdentique(List<ActiviteCalculAnalytique> listeActiBalance, List<ActiviteCalculAnalytique> listeActiCourante)
        {
            // Requires equal counts, then requires each id of the first list to be present in the
            // second. Two empty lists compare as identical.
            bool resultat = true;
            if (listeActiBalance.Count == listeActiCourante.Count)
            {
                if (listeActiBalance.Count > 0)
                {
                    foreach (var acti in listeActiBalance)
                    {
                        if (!listeActiCourante.Exists(a => GuidHelper.IsEqual(a.ActiviteId, acti.ActiviteId)))
                        {
                            resultat = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                resultat = false;
            }

            return resultat;
        }

        /// <summary>
        /// Rechercher dans la balance analytique si une ligne similaire avec les nouvelles activités existe
        /// </summary>
        /// <param name="ligne">Ligne à harmoniser</param>
        /// <param name="ancienneActiviteId">Identifiant de l'ancienne activité</param>
        /// <param name="nouvelleActiviteId">Identifiant de la nouvelle activité</param>
        /// <param name="balanceAnalytique">Balance analytique</param>
        /// <param name="estActiviteOrigine">Déterminer si c'est une activité origine</param>
        /// <returns>Ligne balance analytique trouvée</returns>
        public static LigneCalculAnalytique RechercheLigneBalanceAnalytiqueACumulerActivite(LigneCalculAnalytique ligne, Guid ancienneActiviteId, Guid nouvelleActiviteId,
            List<LigneCalculAnalytique> balanceAnalytique, bool estActiviteOrigine)
        {
            // The matching rule depends on where the old activity sits: in the origin slot or in
            // the activity list. In origin mode, a line without an origin yields null at once, and
            // ancienneActiviteId is not used.
            if (estActiviteOrigine)
            {
                return ligne.ActiviteOrigine != null ? balanceAnalytique.FirstOrDefault(a => RechercherNouvelleActiviteOrigine(ligne, nouvelleActiviteId, a)) : null;
            }
            else
            {
                return balanceAnalytique.FirstOrDefault(a => RechercherNouvelleActivite(ligne, ancienneActiviteId, nouvelleActiviteId, a));
            }
        }

        private static bool RechercherNouvelleActivite(LigneCalculAnalytique ligneAHarmoniser, Guid ancienneActiviteId, Guid nouvelleActiviteId, LigneCalculAnalytique ligneCourante)
        {
            // Only the activity changes here, so the candidate must keep the line's own account
            // and share the common attributes.
            bool estTrouve = GuidHelper.IsEqual(ligneCourante.CompteId, ligneAHarmoniser.CompteId) && RechercherInfosCommunesLigneBalanceAnalytique(ligneAHarmoniser, ligneCourante);
            // Test si les activité origines sont similaires
            if (estTrouve)
            {
                // Origin activities are compared the same way as in account matching: both null,
                // or both set with equal ids.
                if (ligneCourante.ActiviteOrigine != null && ligneAHarmoniser.ActiviteOrigine != null)
                {
                    estTrouve = GuidHelper.IsEqual(ligneCourante.ActiviteOrigine.ActiviteId, ligneAHarmoniser.ActiviteOrigine.ActiviteId);
                }
                else
                {
                    estTrouve = ligneCourante.ActiviteOrigine == null && ligneAHarmoniser.ActiviteOrigine == null;
                }
            }

            if (estTrouve)
            {
                var listeActiAHarmoniser = ligneAHarmoniser.ListeActivite.OrderBy(a => a.ActiviteId).ToList();
                var listeActiCourante = ligneCourante.ListeActivite.OrderBy(a => a.ActiviteId).ToList();

                // Each id in the line's list, with the old id replaced by the new one, must appear
                // in a candidate list of equal size. Example: for line activities {A, X}, old A
                // and new B, a candidate with {X, B} matches, while one with {A, X} or {B, X, Y}
                // does not.
                if (listeActiAHarmoniser.Count == listeActiCourante.Count)
                {
                    // Holds the id sought on each pass; Exists runs immediately, so the lambda
                    // reads the current value.
                    Guid actiId = Guid.Empty;

                    foreach (var acti in listeActiAHarmoniser)
                    {
                        if (GuidHelper.IsEqual(ancienneActiviteId, acti.ActiviteId))
                        {
                            actiId = nouvelleActiviteId;
                        }
                        else
                        {
                            actiId = acti.ActiviteId;
                        }
                        if (!listeActiCourante.Exists(a => GuidHelper.IsEqual(a.ActiviteId, actiId)))
                        {
                            estTrouve = false;
                            break;
                        }
                    }
                }
                else
                {
                    estTrouve = false;
                }
            }

            return estTrouve;
        }

        private static bool RechercherInfosCommunesLigneBalanceAnalytique(LigneCalculAnalytique ligneAHarmoniser, LigneCalculAnalytique ligneCourante)
        {
            // Two lines count as the same bucket only when all six attributes agree: entry class,
            // indirect assignment flag, structure flag, fiscal year, creation level and
            // distribution level.
            return ligneCourante.ClasseEcriture == ligneAHarmoniser.ClasseEcriture &&
                            ligneCourante.EstAffectationIndirecte == ligneAHarmoniser.EstAffectationIndirecte &&
                            ligneCourante.EstStructure == ligneAHarmoniser.EstStructure && GuidHelper.IsEqual(ligneCourante.ExerciceId, ligneAHarmoniser.ExerciceId) &&
                            ligneCourante.NiveauCreation == ligneAHarmoniser.NiveauCreation &&
                            ligneCourante.NiveauRepartition == ligneAHarmoniser.NiveauRepartition;
        }

        private static bool RechercherNouvelleActiviteOrigine(LigneCalculAnalytique ligneAHarmoniser, Guid nouvelleActiviteId, LigneCalculAnalytique ligneCourante)
        {
            // The candidate needs an origin equal to the new activity, the same account, the same
            // shared attributes and an unchanged activity list, since only the origin is replaced.
            // The line's own origin is not rechecked here; the caller uses origin mode only when
            // that origin holds the old activity.
            if (ligneCourante.ActiviteOrigine != null)
            {
                if (GuidHelper.IsEqual(ligneCourante.CompteId, ligneAHarmoniser.CompteId) && GuidHelper.IsEqual(ligneCourante.ActiviteOrigine.ActiviteId, nouvelleActiviteId) &&
                    RechercherInfosCommunesLigneBalanceAnalytique(ligneAHarmoniser, ligneCourante))
                {
                    var listeActiAHarmoniser = ligneAHarmoniser.ListeActivite.OrderBy(a => a.ActiviteId).ToList();
                    var listeActiCourante = ligneCourante.ListeActivite.OrderBy(a => a.ActiviteId).ToList();

                    return EstListeActiviteIdentique(listeActiCourante, listeActiAHarmoniser);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Rend vrai s'il est necessaire de faire une interface d'harmonisation analytique
        /// </summary>
        /// <param name="exercice">Exercice en cours</param>
        /// <param name="harmo">Harmonisation en cours</param>
        /// <param name="listeActivite">liste des activités</param>
        /// <returns>vrai si c'est nécessaire</returns>
        public static bool EstNecessaireHarmonisationAnalytique(Exercice exercice, ScenarioHarmonisation harmo, List<Activite> listeActivite)
        {
            // True only for a closed year with account or analytic-activity harmonisation enabled
            // and at least one activity in the list; false in every other case.
            if (exercice.EtatExerciceId == EtatExercice.Clos)
            {
                if (harmo.EstActiverHarmoComptes || harmo.EstActiverHarmoActivitesAna)
                {
                    return listeActivite.Count > 0;
                }
            }

            return false;
        }

        /// <summary>
        /// Harmoniser les activités de la balance analytique de situation
        /// </summary>
        /// <param name="balanceAnalytique">balance analytique</param>
        /// <param name="ancienneActivite">ancienne activité</param>
        /// <param name="nouvelleActivite">nouvelle activité</param>
        public static void HarmoniserActiviteBalanceAnalytiqueSituation(List<LigneCalculAnalytique> balanceAnalytique, Activite ancienneActivite, Activite nouvelleActivite)
        {
            // Nothing happens if either activity is null.
            if (ancienneActivite != null && nouvelleActivite != null)
            {
                // The work list is separate from balanceAnalytique, so lines can be removed from
                // the balance during the loop. A line holding the old activity both as origin and
                // in its list appears in the work list twice.
                var listeBalAna = ListerLigneAvecAncienneActi(balanceAnalytique, ancienneActivite);

                foreach (var ligne in listeBalAna)
                {
                    LigneCalculAnalytique ligneBalAna = null;
                    bool estActiviteOrigine = false;

                    if (ligne.ActiviteOrigine != null)
                    {
                        // Origin mode is chosen whenever the origin holds the old activity, even
                        // if the list holds it too. The second occurrence of such a line then
                        // deals with the list.
                        estActiviteOrigine = GuidHelper.IsEqual(ligne.ActiviteOrigine.ActiviteId, ancienneActivite.Id);
                    }

                    ligneBalAna = RechercheLigneBalanceAnalytiqueACumulerActivite(ligne, ancienneActivite.Id, nouvelleActivite.Id, balanceAnalytique, estActiviteOrigine);

                    // Contains skips a line that was already merged and removed on an earlier
                    // pass. Trace for origin A and list {A}, moving A to B. First pass, in origin
                    // mode, either merges the line or sets its origin to B. If it merged, the
                    // second pass finds the line gone and does nothing. Otherwise the second pass
                    // sees origin B, uses list mode and replaces A in the list.
                    if (ligneBalAna != null && balanceAnalytique.Contains(ligne))
                    {
                        // The found line receives the source through
                        // CalculAnalytiqueRules.CumulerLignesCalculAnalytique, with the found line
                        // passed first; no quantity inversion applies here. The source line is
                        // removed afterwards.
                        CalculAnalytiqueRules.CumulerLignesCalculAnalytique(ligneBalAna, ligne);

                        ligneBalAna = balanceAnalytique.FirstOrDefault(i => object.Equals(i, ligne));
                        if (ligneBalAna != null)
                        {
                            balanceAnalytique.Remove(ligneBalAna);
                        }
                    }
                    else
                    {
                        // With no match, the old activity is rewritten in place: in the origin in
                        // origin mode, otherwise in the activity list.
                        ligneBalAna = balanceAnalytique.FirstOrDefault(i => object.Equals(i, ligne));
                        if (ligneBalAna != null)
                        {
                            if (estActiviteOrigine)
                            {
                                ligneBalAna.ActiviteOrigine.ActiviteId = nouvelleActivite.Id;
                            }
                            else
                            {
                                // Only the first list entry holding the old activity is renamed.
                                var activiteCalcul = ligneBalAna.ListeActivite.FirstOrDefault(b => GuidHelper.IsEqual(b.ActiviteId, ancienneActivite.Id));
                                if (activiteCalcul != null)
                                {
                                    activiteCalcul.ActiviteId = nouvelleActivite.Id;
                                }
                            }
                        }
                    }
                }
            }
        }

        private static List<LigneCalculAnalytique> ListerLigneAvecAncienneActi(List<LigneCalculAnalytique> balanceAnalytique, Activite activite)
        {
            // Collects lines holding the old activity as origin or in their activity list. The two
            // tests are separate, so a line meeting both is added twice, which the caller relies
            // on.
            List<LigneCalculAnalytique> lesActiRetours = new List<LigneCalculAnalytique>();

            foreach (var item in balanceAnalytique)
            {
                if (item.ActiviteOrigine != null && GuidHelper.IsEqual(item.ActiviteOrigine.ActiviteId, activite.Id))
                {
                    lesActiRetours.Add(item);
                }
                if (item.ListeActivite.FirstOrDefault(a => GuidHelper.IsEqual(a.ActiviteId, activite.Id)) != null)
                {
                    lesActiRetours.Add(item);
                }
            }

            return lesActiRetours;
        }
    }
}

/*
 * Neutralises the customer and supplier account movements in an opening-balance entry, then
 * balances them with movements on a transitory account. AjoutSuppressionMouvement drives the
 * process: ListerMvtsASupprimer picks movements through EstCompteASupprimer, GenererMvtsAAjouter
 * totals them per entry class with CumulerMouvements and creates the offsets through
 * AjouterMouvement, and listerMvtsAModifier redirects contra-account references when tiers
 * movements are the ones removed. MiseEnFormeRapport turns a movement list into
 * semicolon-separated text.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    public static class HarmoANouveauClientPrestRules
    {
        /// <summary>
        /// With EstSupprMvtComptesTiers set, an account is removed when it lies in a harmonised
        /// interval (client and/or supplier). Otherwise the logic inverts: an account is removed
        /// when it lies outside every harmonised interval, so with both flags set only accounts
        /// outside both intervals are removed. With neither harmonisation flag set, the result is
        /// always false.
        /// </summary>
        public static bool EstCompteASupprimer(ParamHarmoANouveauClientPrest paramHarmoANouveauClientPrest, Compte compte, IntervalleCompte intervalleClient,
            IntervalleCompte intervalleFournisseur)
        {
            var estCompteASupprimer = false;

            if(paramHarmoANouveauClientPrest.EstSupprMvtComptesTiers)
            {
                if(paramHarmoANouveauClientPrest.EstHarmoCompteClient)
                    estCompteASupprimer = IntervalleRules.EstDansIntervalle(compte, intervalleClient);

                // The supplier interval is only tested when the client test has not already
                // selected the account.
                if(estCompteASupprimer == false
                    && paramHarmoANouveauClientPrest.EstHarmoCompteFournisseur)
                    estCompteASupprimer = IntervalleRules.EstDansIntervalle(compte, intervalleFournisseur);
            }
            else
            {
                if(paramHarmoANouveauClientPrest.EstHarmoCompteClient)
                {
                    if(IntervalleRules.EstDansIntervalle(compte, intervalleClient) == false)
                    {
                        if(paramHarmoANouveauClientPrest.EstHarmoCompteFournisseur)
                            estCompteASupprimer = (IntervalleRules.EstDansIntervalle(compte, intervalleFournisseur) == false);
                        else
                            estCompteASupprimer = true;
                    }
                }
                else if(paramHarmoANouveauClientPrest.EstHarmoCompteFournisseur)
                    estCompteASupprimer = (IntervalleRules.EstDansIntervalle(compte, intervalleFournisseur) == false);
            }

            return estCompteASupprimer;
        }

        /// <summary>
        /// Totals every debit and credit amount (missing amounts count as zero) and returns the
        /// absolute difference with its side. Example: debits 100 and credits 30 give solde 70,
        /// Debit. A tie, or an empty list, gives 0 with Debit.
        /// </summary>
        public static void CumulerMouvements(List<Mouvement> listeMouvement, out decimal solde, out SensMontant sensMontantSolde)
        {
            decimal totalCredit = 0;
            decimal totalDebit = 0;

            foreach(var mvt in listeMouvement)
            {
                if(mvt.MvtInfosBase.MontantDebit.HasValue)
                    totalDebit += mvt.MvtInfosBase.MontantDebit.Value;

                if(mvt.MvtInfosBase.MontantCredit.HasValue)
                    totalCredit += mvt.MvtInfosBase.MontantCredit.Value;
            }

            if(totalCredit > totalDebit)
            {
                solde = totalCredit - totalDebit;
                sensMontantSolde = SensMontant.Credit;
            }
            else
            {
                solde = totalDebit - totalCredit;
                sensMontantSolde = SensMontant.Debit;
            }
        }

        /// <summary>
        /// Each movement becomes one line: account number, label, debit and credit with 2 decimals,
        /// the two quantities with 5 decimals, number and origin date. Every field is followed by
        /// ";", so an absent value leaves an empty field and keeps the columns aligned.
        /// </summary>
        public static string MiseEnFormeRapport(List<Mouvement> listeMouvement, List<Compte> listeCompte)
        {
            var result = string.Empty;

            foreach(var mvt in listeMouvement)
            {
                Compte compte = null;
                compte = listeCompte.Find(cpt => GuidHelper.IsEqual(cpt.Id, mvt.MvtInfosBase.CompteId));

                // A movement whose account is not in listeCompte keeps an empty first column.
                if(compte != null)
                    result += compte.CompteInfosBase.Compte;

                result += ";" + mvt.MvtInfosSaisie.Libelle + ";";

                if(mvt.MvtInfosBase.MontantDebit.HasValue)
                    result += mvt.MvtInfosBase.MontantDebit.ToStringMontantFormate(2) + ";";
                else
                    result += ";";

                if(mvt.MvtInfosBase.MontantCredit.HasValue)
                    result += mvt.MvtInfosBase.MontantCredit.ToStringMontantFormate(2) + ";";
                else
                    result += ";";

                if(mvt.MvtInfosSaisie.Quantite1.HasValue)
                    result += mvt.MvtInfosSaisie.Quantite1.ToStringMontantFormate(5) + ";";
                else
                    result += ";";

                if(mvt.MvtInfosSaisie.Quantite2.HasValue)
                    result += mvt.MvtInfosSaisie.Quantite2.ToStringMontantFormate(5) + ";";
                else
                    result += ";";

                result += mvt.MvtInfosSaisie.Numero + ";";

                if((mvt.MvtInfosComplementaire != null) && (mvt.MvtInfosComplementaire.DateOrigine.HasValue == true))
                    result += mvt.MvtInfosComplementaire.DateOrigine + ";";
                else
                    result += ";";

                result += Environment.NewLine;
            }
            return result;
        }

        /// <summary>
        /// listeMvtsASupprimer is always set, possibly empty. The two other out lists stay null
        /// unless offset movements were generated. result.Value holds the entry only in that case,
        /// and stays unset when nothing is removed.
        /// </summary>
        public static BusinessResult<List<Ecriture>> AjoutSuppressionMouvement(Ecriture ecriAN, ParamHarmoANouveauClientPrest paramHarmoANouveauClientPrest,
            EcritureRulesManager managerEcriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture,
            IntervalleCompte intervalleClient, IntervalleCompte intervalleFournisseur, List<Compte> listeCompteEcriAN,
            out List<Mouvement> listeMvtsAAjouter, out List<Mouvement> listeMvtsAModifier, out List<Mouvement> listeMvtsASupprimer)
        {
            var result = new BusinessResult<List<Ecriture>>();
            listeMvtsAAjouter = null;
            listeMvtsAModifier = null;

            listeMvtsASupprimer = ListerMvtsASupprimer(ecriAN, paramHarmoANouveauClientPrest, intervalleClient, intervalleFournisseur, listeCompteEcriAN);

            if(listeMvtsASupprimer.Count > 0)
            {
                var resultListeMvtsAAjouter = GenererMvtsAAjouter(listeMvtsASupprimer, ecriAN, paramHarmoANouveauClientPrest, fournisseurDonneesEcriture, managerEcriture);

                result.Merge(resultListeMvtsAAjouter);

                // A successful generation can still return an empty list; the entry is then
                // neither returned nor changed.
                if(result.IsSuccess && resultListeMvtsAAjouter.Value.Count > 0)
                {
                    listeMvtsAAjouter = resultListeMvtsAAjouter.Value;

                    var ecritures = new List<Ecriture>();

                    ecritures.Add(ecriAN);
                    // When non-tiers accounts are removed, the entry is only stamped with a
                    // creation collaborator label. When tiers movements are removed, the remaining
                    // movements pointing at them as contra account must be redirected.
                    if(paramHarmoANouveauClientPrest.EstSupprMvtComptesTiers == false)
                        ecriAN.EcritureInfosComplementaire.CollaCreation = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANouveauClientPrest.CollaHarmoAnouveau");
                    else
                        listeMvtsAModifier = listerMvtsAModifier(listeMvtsASupprimer, ecriAN, paramHarmoANouveauClientPrest);

                    result.Value = ecritures;
                }
            }
            return result;
        }

        /// <summary>
        /// Gathers the entry's movements whose contra account is the account of a removed movement.
        /// It then points each of them at the transitory account, mutating them in place within
        /// ecriAN.
        /// </summary>
        private static List<Mouvement> listerMvtsAModifier(List<Mouvement> listeMvtsASupprimer, Ecriture ecriAN, ParamHarmoANouveauClientPrest paramHarmoANouveauClientPrest)
        {
            var listeMvtsARetourner = new List<Mouvement>();

            foreach(Mouvement mvtASupprimer in listeMvtsASupprimer)
            {
                listeMvtsARetourner.AddRange(ecriAN.ListeMouvement.Where(mvt => object.Equals(mvt.MvtInfosBase.CompteContrepartieId, mvtASupprimer.MvtInfosBase.CompteId)).ToList());
            }
            //Supprimer les mouvements qui seront supprimés
            listeMvtsARetourner = listeMvtsARetourner.Except(listeMvtsASupprimer).ToList();

            foreach(Mouvement mvtAMettreAJour in listeMvtsARetourner)
            {
                mvtAMettreAJour.MvtInfosBase.CompteContrepartieId = paramHarmoANouveauClientPrest.CompteTransitoireId;
            }

            return listeMvtsARetourner;
        }

        /// <summary>
        /// The movement is created by the manager on the transitory account with the given amount
        /// and side. Its class, label and dates are set only when creation succeeds and returns a
        /// value; otherwise the failed result is passed back unchanged.
        /// </summary>
        private static BusinessResult<Mouvement> AjouterMouvement(EcritureRulesManager managerEcriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture,
            Ecriture ecriAN, Guid compteTransitoireId, decimal montant, SensMontant sensMontant, ClasseEcriture classeEcriture)
        {
            var resultflux = managerEcriture.InitialiserMouvement(ecriAN, fournisseurDonneesEcriture, compteTransitoireId,
                montant, sensMontant, true);

            if(resultflux.IsSuccess && resultflux.Value != null)
            {
                resultflux.Value.MvtInfosSaisie.Libelle = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.HarmoANouveauClientPrest.LibMvtTransitoire");
                resultflux.Value.MvtInfosBase.ClasseEcriture = classeEcriture;
                // DatePiece.Value requires the entry to have a piece date; the origin date is
                // placed one day before it.
                resultflux.Value.MvtInfosBase.DatePiece = ecriAN.EcritureInfosBase.DatePiece.Value;
                //La date d'origine doit être à 1 jours en amont de la date de pièce
                resultflux.Value.MvtInfosComplementaire.DateOrigine = ecriAN.EcritureInfosBase.DatePiece.Value.AddDays(-1);
                resultflux.Value.MvtInfosComplementaire.EstModifiable = false;

            }

            return resultflux;
        }

        /// <summary>
        /// Produces at most two movements: one offsetting all removed Debit-class movements and one
        /// offsetting all removed Credit-class movements. Each amount is rounded to the decimal
        /// count of the base currency.
        /// </summary>
        private static BusinessResult<List<Mouvement>> GenererMvtsAAjouter(List<Mouvement> listeMvtASuprimer, Ecriture ecriAN,
            ParamHarmoANouveauClientPrest paramHarmoANouveauClientPrest, IFournisseurDonneesEcriture fournisseurDonneesEcriture,
            EcritureRulesManager managerEcriture)
        {
            var result = new BusinessResult<List<Mouvement>>();
            var listeMvt = new List<Mouvement>();
            var resultMvt = new BusinessResult<Mouvement>();
            var resultconstante = new BusinessResult<Int16>();
            // This default is replaced by the currency's decimal count when both lookups succeed;
            // on failure the rounding is never reached.
            resultconstante.Value = 2;

            var resultDevise = fournisseurDonneesEcriture.DonnerDeviseBase();

            result.Merge(resultDevise);

            if(result.IsSuccess)
            {
                resultconstante = fournisseurDonneesEcriture.DonnerNbDecimalMontant(resultDevise.Value);
                result.Merge(resultconstante);
            }

            if(result.IsSuccess)
            {
                var listeMvtDebit = listeMvtASuprimer.Where(m => m.MvtInfosBase.ClasseEcriture == ClasseEcriture.Debit);

                if(!listeMvtDebit.IsNullOrEmpty())
                {
                    decimal solde;
                    SensMontant sensMontantSolde = SensMontant.Debit;
                    // Example: removed Debit-class movements of debit 100 and credit 30 give one
                    // transitory movement of 70 on the Debit side, still of class Debit.
                    CumulerMouvements(listeMvtDebit.ToList(), out solde, out sensMontantSolde);

                    solde = solde.ArrondirMontant(resultconstante.Value);

                    resultMvt = AjouterMouvement(managerEcriture, fournisseurDonneesEcriture, ecriAN, paramHarmoANouveauClientPrest.CompteTransitoireId, solde,
                        sensMontantSolde, ClasseEcriture.Debit);
                    result.Merge(resultMvt);

                    // Failures are merged into result, and a later success does not clear them; in
                    // that case result.Value is left unset.
                    if(result.IsSuccess && resultMvt.Value != null)
                        listeMvt.Add(resultMvt.Value);
                }

                var listeMvtCredit = listeMvtASuprimer.Where(m => m.MvtInfosBase.ClasseEcriture == ClasseEcriture.Credit);

                if(!listeMvtCredit.IsNullOrEmpty())
                {
                    decimal solde;
                    SensMontant sensMontantSolde = SensMontant.Debit;
                    CumulerMouvements(listeMvtCredit.ToList(), out solde, out sensMontantSolde);

                    solde = solde.ArrondirMontant(resultconstante.Value);

                    resultMvt = AjouterMouvement(managerEcriture, fournisseurDonneesEcriture, ecriAN, paramHarmoANouveauClientPrest.CompteTransitoireId, solde,
                        sensMontantSolde, ClasseEcriture.Credit);
                    result.Merge(resultMvt);

                    if(result.IsSuccess && resultMvt.Value != null)
                        listeMvt.Add(resultMvt.Value);
                }

                if(result.IsSuccess)
                    result.Value = listeMvt;
            }

            return result;
        }

        /// <summary>
        /// Only movements of class Debit or Credit are considered. A movement whose account is
        /// missing from listeCompteEcriAN is kept in the entry.
        /// </summary>
        private static List<Mouvement> ListerMvtsASupprimer(Ecriture ecriAN, ParamHarmoANouveauClientPrest paramHarmoANouveauClientPrest, IntervalleCompte intervalleClient,
            IntervalleCompte intervalleFournisseur, List<Compte> listeCompteEcriAN)
        {
            var listeMvtsASupprimer = new List<Mouvement>();
            Compte compte;

            foreach(var mvt in ecriAN.ListeMouvement)
            {
                compte = null;
                if(mvt.MvtInfosBase.ClasseEcriture == ClasseEcriture.Debit || mvt.MvtInfosBase.ClasseEcriture == ClasseEcriture.Credit)
                {
                    compte = listeCompteEcriAN.Find(cpt => GuidHelper.IsEqual(cpt.Id, mvt.MvtInfosBase.CompteId));

                    if(compte != null && EstCompteASupprimer(paramHarmoANouveauClientPrest, compte, intervalleClient, intervalleFournisseur))
                        listeMvtsASupprimer.Add(mvt);
                }
            }

            return listeMvtsASupprimer;
        }
    }
}

using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    public static class FournisseurExtractionComptableDetailRules
    {
        #region Méthodes
        /// <summary>
        /// Returns one figure per account in the range for the given period, keyed by the trimmed
        /// account number and its current label. The figure type comes from the function's
        /// operator. When the accounts are invalid, the result carries the violations and an empty
        /// dictionary.
        /// </summary>
        public static BusinessResult<Dictionary<(string compte, string libelle), decimal>> ObtenirSoldeDetaille(FonctionExtractionComptable fonction, PeriodeContexte periodeContexte, FournisseurValeursBase fournisseur)
        {
            BusinessResult<Dictionary<(string compte, string libelle), decimal>> resultat = new BusinessResult<Dictionary<(string compte, string libelle), decimal>>() { Value = new Dictionary<(string compte, string libelle), decimal>() };
            // The start and end accounts are padded in opposite directions, false for the start
            // and true for the end, so the range covers every sub-account between them.
            string compteDebut = ExtractionRules.CompleterCompteBancaire(fonction.CompteDebut, false);
            string compteFin = ExtractionRules.CompleterCompteBancaire(fonction.CompteFin, true);
            // Failures are recorded on resultat instead of being thrown, and are checked just
            // below.
            EvaluateurRules.VerifierComptes(compteDebut, compteFin, resultat);

            // Violations stop the query even when IsSuccess is still true.
            if (resultat.IsSuccess && !resultat.HasViolations())
            {
                var resultatFiltreSolde = CreerFiltreSoldeCompte(compteDebut, compteFin, periodeContexte, fournisseur);
                resultat.Merge(resultatFiltreSolde);

                if (resultat.IsSuccess)
                {
                    // A null TypeDeSolde, or any value other than Crediteur, falls back to a debit
                    // figure.
                    var typeSolde = fonction.TypeDeSolde.HasValue
                                 && EnumTypeDeSolde.CRED.Equals(fonction.TypeDeSolde.Value)
                                        ? TypeSolde.Credit
                                        : TypeSolde.Debit;

                    // The filter object is shared by the balance load and every label lookup for
                    // this call, so it must not be reused after this point.
                    resultat.MergeAll(ObtenirSoldeParFonctionComptable(fonction.OperateurFonctionComptable, resultatFiltreSolde.Value, typeSolde, fournisseur));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Permet d'inverser le montant des comptes passés en paramètre
        /// </summary>
        public static Dictionary<(string compte, string libelle), decimal> InverserMontantDetailComptes(Dictionary<(string compte, string libelle), decimal> detailComptes)
        {
            Dictionary<(string compte, string libelle), decimal> resultat = new Dictionary<(string compte, string libelle), decimal>();
            foreach (var compte in detailComptes)
            {
                resultat.Add(compte.Key, compte.Value * decimal.MinusOne);
            }
            return resultat;
        }

        /// <summary>
        /// Adds the value to any total already stored under the same key, and otherwise inserts it.
        /// The keys compare by tuple equality, so a different label makes a separate entry.
        /// </summary>
        public static void CompleterDetailComptes(KeyValuePair<(string compte, string libelleComptes), decimal> compte, Dictionary<(string compte, string libelleComptes), decimal> detailComptes)
        {
            if (detailComptes.ContainsKey(compte.Key))
            {
                detailComptes[compte.Key] += compte.Value;
            }
            else
            {
                detailComptes.Add(compte.Key, compte.Value);
            }
        }
        /// <summary>
        /// This overload does the same with a key that also includes the balance type and the
        /// period. The period is compared through PeriodeContexte's own Equals.
        /// </summary>
        public static void CompleterDetailComptes(KeyValuePair<(string compte, string libelleComptes, EnumTypeDeSolde typeSolde, PeriodeContexte periode), decimal> compte, Dictionary<(string compte, string libelleComptes, EnumTypeDeSolde typeSolde, PeriodeContexte periode), decimal> detailComptes)
        {
            if (detailComptes.ContainsKey(compte.Key))
            {
                detailComptes[compte.Key] += compte.Value;
            }
            else
            {
                detailComptes.Add(compte.Key, compte.Value);
            }
        }

        /// <summary>
        /// The sign depends on typeSolde. The other Obtenir methods ignore it apart from the two
        /// quantity DebitCredit methods.
        /// </summary>
        private static BusinessResult<Dictionary<(string compte, string libelle), decimal>> ObtenirSolde(FiltreSoldeCompte filtre, TypeSolde typeSolde, FournisseurValeursBase fournisseur)
        {
            BusinessResult<Dictionary<(string compte, string libelle), decimal>> resultat = new BusinessResult<Dictionary<(string compte, string libelle), decimal>>() { Value = new Dictionary<(string compte, string libelle), decimal>() };
            // The balance is read in full before any label lookup, because each lookup changes the
            // filter in place.
            var resultatBalance = fournisseur.FournisseurFonctionComptable.ChargerBalanceFiltree(filtre, fournisseur.Contexte.DossierId);
            resultat.Merge(resultatBalance);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            // The filter is mutated while looping, but the loop runs over rows already loaded into
            // resultatBalance.Value.
            foreach (var ligne in resultatBalance.Value)
            {
                decimal? solde;
                if (TypeSolde.Debit.Equals(typeSolde))
                {
                    // A debit balance is debits minus credits, so it is negative when credits are
                    // larger. For example, CumDeb 150 and CumCred 200 give -50. If either side is
                    // null, the result is null and is stored as 0.
                    solde = ligne.CumDeb - ligne.CumCred;
                }
                else
                {
                    // This is the mirror of the debit case: the same 150 and 200 give +50.
                    solde = ligne.CumCred - ligne.CumDeb;
                }
                resultat.Value.Add(ObtenirCle(ligne.Compte, ObtenirLibelleCompteActuel(ligne.Compte, ligne.LibCompte, filtre, fournisseur.Contexte.DicoRangPeriodeTravail, fournisseur)), solde.GetValueOrDefault());
            }
            return resultat;
        }

        private static BusinessResult<Dictionary<(string compte, string libelle), decimal>> ObtenirSoldeDebiteur(FiltreSoldeCompte filtre, FournisseurValeursBase fournisseur)
        {
            BusinessResult<Dictionary<(string compte, string libelle), decimal>> resultat = new BusinessResult<Dictionary<(string compte, string libelle), decimal>>() { Value = new Dictionary<(string compte, string libelle), decimal>() };
            var resultatBalance = fournisseur.FournisseurFonctionComptable.ChargerBalanceFiltree(filtre, fournisseur.Contexte.DossierId);
            resultat.Merge(resultatBalance);

            if (resultat.IsSuccess)
            {
                // ToDictionary throws ArgumentException if two balance rows give the same trimmed
                // account and label. The same holds for Add in the loops of ObtenirSolde and the
                // quantity methods.
                resultat.Value = resultatBalance.Value.ToDictionary(b => ObtenirCle(b.Compte, ObtenirLibelleCompteActuel(b.Compte, b.LibCompte, filtre, fournisseur.Contexte.DicoRangPeriodeTravail, fournisseur)), b => b.SolDeb.GetValueOrDefault());
            }
            return resultat;
        }

        private static BusinessResult<Dictionary<(string compte, string libelle), decimal>> ObtenirSoldeCrediteur(FiltreSoldeCompte filtre, FournisseurValeursBase fournisseur)
        {
            BusinessResult<Dictionary<(string compte, string libelle), decimal>> resultat = new BusinessResult<Dictionary<(string compte, string libelle), decimal>>() { Value = new Dictionary<(string compte, string libelle), decimal>() };
            var resultatBalance = fournisseur.FournisseurFonctionComptable.ChargerBalanceFiltree(filtre, fournisseur.Contexte.DossierId);
            resultat.Merge(resultatBalance);

            if (resultat.IsSuccess)
            {
                resultat.Value = resultatBalance.Value.ToDictionary(b => ObtenirCle(b.Compte, ObtenirLibelleCompteActuel(b.Compte, b.LibCompte, filtre, fournisseur.Contexte.DicoRangPeriodeTravail, fournisseur)), b => b.SolCred.GetValueOrDefault());

            }
            return resultat;
        }

        private static BusinessResult<Dictionary<(string compte, string libelle), decimal>> ObtenirMouvementDebiteur(FiltreSoldeCompte filtre, FournisseurValeursBase fournisseur)
        {
            BusinessResult<Dictionary<(string compte, string libelle), decimal>> resultat = new BusinessResult<Dictionary<(string compte, string libelle), decimal>>() { Value = new Dictionary<(string compte, string libelle), decimal>() };
            var resultatBalance = fournisseur.FournisseurFonctionComptable.ChargerBalanceFiltree(filtre, fournisseur.Contexte.DossierId);
            resultat.Merge(resultatBalance);

            if (resultat.IsSuccess)
            {
                // Gross debit movement: CumDeb on its own, with no credits netted against it.
                resultat.Value = resultatBalance.Value.ToDictionary(b => ObtenirCle(b.Compte, ObtenirLibelleCompteActuel(b.Compte, b.LibCompte, filtre, fournisseur.Contexte.DicoRangPeriodeTravail, fournisseur)), b => b.CumDeb.GetValueOrDefault());
            }
            return resultat;
        }

        private static BusinessResult<Dictionary<(string compte, string libelle), decimal>> ObtenirMouvementCrediteur(FiltreSoldeCompte filtre, FournisseurValeursBase fournisseur)
        {
            BusinessResult<Dictionary<(string compte, string libelle), decimal>> resultat = new BusinessResult<Dictionary<(string compte, string libelle), decimal>>() { Value = new Dictionary<(string compte, string libelle), decimal>() };
            var resultatBalance = fournisseur.FournisseurFonctionComptable.ChargerBalanceFiltree(filtre, fournisseur.Contexte.DossierId);
            resultat.Merge(resultatBalance);

            if (resultat.IsSuccess)
            {
                resultat.Value = resultatBalance.Value.ToDictionary(b => ObtenirCle(b.Compte, ObtenirLibelleCompteActuel(b.Compte, b.LibCompte, filtre, fournisseur.Contexte.DicoRangPeriodeTravail, fournisseur)), b => b.CumCred.GetValueOrDefault());
            }
            return resultat;
        }

        private static BusinessResult<Dictionary<(string compte, string libelle), decimal>> ObtenirQuantite1(FiltreSoldeCompte filtre, FournisseurValeursBase fournisseur)
        {
            BusinessResult<Dictionary<(string compte, string libelle), decimal>> resultat = new BusinessResult<Dictionary<(string compte, string libelle), decimal>>() { Value = new Dictionary<(string compte, string libelle), decimal>() };
            var resultatBalance = fournisseur.FournisseurFonctionComptable.ChargerBalanceFiltree(filtre, fournisseur.Contexte.DossierId);
            resultat.Merge(resultatBalance);

            if (resultat.IsSuccess)
            {
                resultat.Value = resultatBalance.Value.ToDictionary(b => ObtenirCle(b.Compte, ObtenirLibelleCompteActuel(b.Compte, b.LibCompte, filtre, fournisseur.Contexte.DicoRangPeriodeTravail, fournisseur)), b => b.Qte1.GetValueOrDefault());
            }
            return resultat;
        }

        private static BusinessResult<Dictionary<(string compte, string libelle), decimal>> ObtenirQuantite2(FiltreSoldeCompte filtre, FournisseurValeursBase fournisseur)
        {
            BusinessResult<Dictionary<(string compte, string libelle), decimal>> resultat = new BusinessResult<Dictionary<(string compte, string libelle), decimal>>() { Value = new Dictionary<(string compte, string libelle), decimal>() };
            var resultatBalance = fournisseur.FournisseurFonctionComptable.ChargerBalanceFiltree(filtre, fournisseur.Contexte.DossierId);
            resultat.Merge(resultatBalance);

            if (resultat.IsSuccess)
            {
                resultat.Value = resultatBalance.Value.ToDictionary(b => ObtenirCle(b.Compte, ObtenirLibelleCompteActuel(b.Compte, b.LibCompte, filtre, fournisseur.Contexte.DicoRangPeriodeTravail, fournisseur)), b => b.Qte2.GetValueOrDefault());
            }
            return resultat;
        }

        private static BusinessResult<Dictionary<(string compte, string libelle), decimal>> ObtenirQuantite1DebitCredit(FiltreSoldeCompte filtre, TypeSolde typeSolde, FournisseurValeursBase fournisseur)
        {
            BusinessResult<Dictionary<(string compte, string libelle), decimal>> resultat = new BusinessResult<Dictionary<(string compte, string libelle), decimal>>() { Value = new Dictionary<(string compte, string libelle), decimal>() };
            var resultatBalance = fournisseur.FournisseurFonctionComptable.ChargerBalanceFiltree(filtre, fournisseur.Contexte.DossierId);
            resultat.Merge(resultatBalance);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            foreach (var ligne in resultatBalance.Value)
            {
                decimal? quantite;
                // Any value other than Debiteur takes the credit-side quantity.
                if (TypeSolde.Debit.Equals(typeSolde))
                {
                    quantite = ligne.Qte1Deb;
                }
                else
                {
                    quantite = ligne.Qte1Cred;
                }
                resultat.Value.Add(ObtenirCle(ligne.Compte, ObtenirLibelleCompteActuel(ligne.Compte, ligne.LibCompte, filtre, fournisseur.Contexte.DicoRangPeriodeTravail, fournisseur)), quantite.GetValueOrDefault());
            }
            return resultat;
        }
        private static BusinessResult<Dictionary<(string compte, string libelle), decimal>> ObtenirQuantite2DebitCredit(FiltreSoldeCompte filtre, TypeSolde typeSolde, FournisseurValeursBase fournisseur)
        {
            BusinessResult<Dictionary<(string compte, string libelle), decimal>> resultat = new BusinessResult<Dictionary<(string compte, string libelle), decimal>>() { Value = new Dictionary<(string compte, string libelle), decimal>() };
            var resultatBalance = fournisseur.FournisseurFonctionComptable.ChargerBalanceFiltree(filtre, fournisseur.Contexte.DossierId);
            resultat.Merge(resultatBalance);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }
            foreach (var ligne in resultatBalance.Value)
            {
                decimal? quantite;
                if (TypeSolde.Debit.Equals(typeSolde))
                {
                    quantite = ligne.Qte2Deb;
                }
                else
                {
                    quantite = ligne.Qte2Cred;
                }
                resultat.Value.Add(ObtenirCle(ligne.Compte, ObtenirLibelleCompteActuel(ligne.Compte, ligne.LibCompte, filtre, fournisseur.Contexte.DicoRangPeriodeTravail, fournisseur)), quantite.GetValueOrDefault());
            }
            return resultat;
        }

        private static BusinessResult<Dictionary<(string compte, string libelle), decimal>> ObtenirSoldeParFonctionComptable(EnumOperateurFonctionComptable typeDefonctionComptable, FiltreSoldeCompte filtre, TypeSolde typeSolde, FournisseurValeursBase fournisseur)
        {
            BusinessResult<Dictionary<(string compte, string libelle), decimal>> resultat = new BusinessResult<Dictionary<(string compte, string libelle), decimal>>() { Value = new Dictionary<(string compte, string libelle), decimal>() };
            // An operator with no case below returns success with an empty dictionary.
            switch (typeDefonctionComptable)
            {
                case EnumOperateurFonctionComptable.Solde:
                    resultat.MergeAll(ObtenirSolde(filtre, typeSolde, fournisseur));
                    break;
                case EnumOperateurFonctionComptable.SoldeDeb:
                    resultat.MergeAll(ObtenirSoldeDebiteur(filtre, fournisseur));
                    break;
                case EnumOperateurFonctionComptable.SoldeCred:
                    resultat.MergeAll(ObtenirSoldeCrediteur(filtre, fournisseur));
                    break;
                case EnumOperateurFonctionComptable.MouDeb:
                    resultat.MergeAll(ObtenirMouvementDebiteur(filtre, fournisseur));
                    break;
                case EnumOperateurFonctionComptable.MouCred:
                    resultat.MergeAll(ObtenirMouvementCrediteur(filtre, fournisseur));
                    break;
                case EnumOperateurFonctionComptable.Qte1:
                    resultat.MergeAll(ObtenirQuantite1(filtre, fournisseur));
                    break;
                case EnumOperateurFonctionComptable.Qte1DebCred:
                    resultat.MergeAll(ObtenirQuantite1DebitCredit(filtre, typeSolde, fournisseur));
                    break;
                case EnumOperateurFonctionComptable.Qte2:
                    resultat.MergeAll(ObtenirQuantite2(filtre, fournisseur));
                    break;
                case EnumOperateurFonctionComptable.Qte2DebCred:
                    resultat.MergeAll(ObtenirQuantite2DebitCredit(filtre, typeSolde, fournisseur));
                    break;
            }
            return resultat;
        }

        /// <remarks>Variables de filtre modifié</remarks>
        private static string ObtenirLibelleCompteActuel(string compte, string libelleCompte, FiltreSoldeCompte filtre, Dictionary<int, PeriodeContexte> dicoRangPeriodeTravail, FournisseurValeursBase fournisseur)
        {
            // The label is looked up for the working period that matches the filter's period. The
            // label returned is the one the account carries there, not the one stored on the
            // balance row.
            PeriodeContexte periodeActuelle = ExtractionRules.ObtenirPeriodeTravailActuelle(ExtractionRules.ExtrairePeriodeContexte(filtre), dicoRangPeriodeTravail);
            // This overwrites the account range, dates and situation on the shared filter, so the
            // filter no longer describes the range that was loaded. Callers read the balance
            // before the first label lookup, so every later lookup sees a filter narrowed to one
            // account and the working period.
            MettreAjourPeriodeSurFiltreDeCompte(compte, filtre, periodeActuelle);
            string libelleActuel = fournisseur.FournisseurFonctionComptable.ObtenirLibelleCompteDepuisCacheExtractionComptable(filtre, false);
            // An empty or null label from the cache falls back to the label on the balance row, so
            // a figure still gets a non-empty label when the balance row has one.
            if (String.IsNullOrEmpty(libelleActuel))
            {
                libelleActuel = libelleCompte;
            }
            return libelleActuel;
        }

        /// <remarks>Variables de filtre modifiée</remarks>
        private static void MettreAjourPeriodeSurFiltreDeCompte(string compte, FiltreSoldeCompte filtre, PeriodeContexte periodeActuelle)
        {
            // Only CompteDebut is set, so the lookup is keyed on this single account. This list
            // replaces the range built in CreerFiltreSoldeCompte.
            filtre.ListeIntervalleDeCompte = new List<IntervalleDeCompte>() { new IntervalleDeCompte() { CompteDebut = compte } };
            filtre.DateDebut = periodeActuelle.DateDebut;
            filtre.DateFin = periodeActuelle.DateFin;
            filtre.SituationId = periodeActuelle.PeriodeSituationId;
        }

        /// <summary>
        /// Both parts are trimmed, so "401 " and "401" become one key. A null account or label
        /// throws NullReferenceException here.
        /// </summary>
        private static (string compte, string libelle) ObtenirCle(string compte, string libelle)
        {
            return (compte: compte.Trim(), libelle: libelle.Trim());
        }
        /// <summary>
        /// Builds the range filter for the requested period. It is later mutated during label
        /// lookups, so each call builds a fresh filter.
        /// </summary>
        private static BusinessResult<FiltreSoldeCompte> CreerFiltreSoldeCompte(string compteDebut, string compteFin, PeriodeContexte periodeCalcul, FournisseurValeursBase fournisseur)
        {
            BusinessResult<FiltreSoldeCompte> resultat = new BusinessResult<FiltreSoldeCompte>() { Value = new FiltreSoldeCompte() };
            resultat.Value.ListeIntervalleDeCompte = new List<IntervalleDeCompte>() { new IntervalleDeCompte() { CompteDebut = compteDebut, CompteFin = compteFin } };
            // A null flag counts as a normal entry, not an extraction.
            var estExtractionComptable = fournisseur.Contexte.ContexteEdition.ContexteComptaMetier.EstExtractionComptable ?? false;
            resultat.Value.EcritureType = ExtractionRules.ObtenirTypeReelEcriture(fournisseur.Contexte.ContexteEdition.ContexteComptaMetier.TypeEcriture.GetValueOfEnum<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture>(), estExtractionComptable);
            resultat.Value.DateDebut = periodeCalcul.DateDebut;
            resultat.Value.DateFin = periodeCalcul.DateFin;
            resultat.Value.SituationId = periodeCalcul.PeriodeSituationId;
            return resultat;
        }
        #endregion
    }
}

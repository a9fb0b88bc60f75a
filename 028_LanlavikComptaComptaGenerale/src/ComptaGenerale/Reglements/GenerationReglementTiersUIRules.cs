namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules;
    using Lanlavik.CFGIP.General.Reglements;
    using Lanlavik.Data;

    /// <summary>
    /// Classe contenant les méthode de contrôle de générations de règlements de tiers UI
    /// </summary>
    public static class GenerationReglementTiersUIRules
    {
        /// <summary>
        /// Le nom des ressources pour autoriser la traduction des messages d'erreurs.
        /// </summary>
        public static readonly string CstResourcesContext = "ComptaGenerale.ComptaGenerale.Reglements.GenerationReglementTiersForm";

        /// <summary>
        /// Constante du nom de la ressource pour le libellé du dernier numéro     
        /// </summary>
        public static readonly string CstLibelleDernierNumero = ".LibelleDernierNumero";

        /// <summary>
        /// Constante du nom de la ressource pour le libellé du dernier numéro pour les cas hors chèque et LCR        
        /// </summary>
        public static readonly string CstLibelleDernierNumRgltTitreAutres = ".LibelleDernierNumRgltTitreAutres";

        /// <summary>
        /// Constante du nom de la ressource pour l'erreur du compte obligatoire    
        /// </summary>
        public static readonly string CstErreurCompteObligatoire = ".ErreurCompteObligatoire";

        /// <summary>
        /// Constante du nom de la ressource de l'erreur du dernier numéro est obligatoire     
        /// </summary>
        public static readonly string CstErreurDernierNoObligatoire = ".ErreurDernierNoObligatoire";

        /// <summary>
        /// Constante du nom de la ressource de l'erreur que le dernier numéro doit contenir au moins un chiffre     
        /// </summary>
        public static readonly string CstErreurDernierNoDoitEtreChiffre = ".ErreurDernierNoDoitEtreChiffre";

        /// <summary>
        /// Constante du nom de la ressource de l'erreur du : le tiers n'a pas un unique compte de règlement     
        /// </summary>
        public static readonly string CstErreurCptRgltNonUnique = ".ErreurCptRgltNonUnique";

        /// <summary>
        /// Constante du nom de la ressource de l'erreur du : Les tiers suivants ont un solde créditeur.......     
        /// </summary>
        public static readonly string CstErreurSoldeTiersNonPositifMsg = ".ErreurSoldeTiersNonPositifMsg";

        /// <summary>
        /// Constante du nom de la ressource de l'erreur du : Les tiers suivants ont un solde créditeur.......
        /// </summary>
        public static readonly string CstErreurSoldeTiersNonPositifLigne = ".ErreurSoldeTiersNonPositifLigne";

        /// <summary>
        /// Méthode permettant d'obtenir le texte à afficher pour chaque valeur du type reglement.
        /// </summary>
        /// <param name="typeReglement">Le type de règlement.</param>
        /// <returns>le texte à afficher pour chaque valeur du type reglement.</returns>
        public static string ObtenirTexteReglement(TypeReglement typeReglement)
        {
            // An empty or null resource text is returned unchanged, which also keeps texte[0] from
            // being read on an empty string.
            string texte = EnumHelper.GetResourceString(typeReglement);
            if (!string.IsNullOrEmpty(texte))
            {
                // Cette ligne permet de rendre l'initial du libellé en minuscule
                texte = char.ToLower(texte[0], CultureInfo.CurrentUICulture) + texte.Substring(1);
            }

            return texte;
        }

        /// <summary>
        /// Méthode permettant d'obtenir le texte du dernier numéro de règlement en fonction du type de règlement.
        /// </summary>
        /// <param name="typeReglement">Le type de règlement.</param>
        /// <returns>le texte à afficher pour chaque valeur du type reglement.</returns>
        public static string ObtenirTexteDernierNumeroReglement(TypeReglement typeReglement)
        {
            string texte;

            // Cheque, bill of exchange, draft and promissory-style types use their own lowered
            // label; every other type shares one generic label.
            switch (typeReglement)
            {
                case TypeReglement.Cheque:
                case TypeReglement.Traite:
                case TypeReglement.BilletAOrdre:
                    texte = ObtenirTexteReglement(typeReglement);
                    break;
                default:
                    texte = ApplicationResources.Instance.GetString(CstResourcesContext + CstLibelleDernierNumRgltTitreAutres);
                    break;
            }

            return texte;
        }

        /// <summary>
        /// Méthode permettant de vérifier que pour un tiers il y'a qu'on seul compte de règlement possible
        /// </summary>
        /// <param name="listeEcheance">Règlements de tiers qui ont déja un compte de règlement </param>
        /// <returns>Le résultat de la vérification avec s'il le faut une violation.</returns>
        public static BusinessResult VerifierCompteRgltUnique(List<EcheanceReglementUI> listeEcheance)
        {
            BusinessResult resultat = new BusinessResult();

            // Items with no payment account are ignored; an error is raised only when two or more
            // distinct accounts remain, so zero or one is accepted.
            if (listeEcheance.Where(ech => ech.CompteReglementId.HasValue).Select(ech => ech.CompteReglementId).Distinct().HasMoreOneElement())
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, CstResourcesContext + CstErreurCptRgltNonUnique);
            }

            return resultat;
        }

        /// <summary>
        /// Méthode permettant de vérifier que le solde par tiers des mouvements sélectionnés est positif.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="listeEcheance">Mouvements des tiers.</param>
        /// <param name="nombreDecimalesArrondiMontant">Nombre de decimales.</param>
        /// <param name="fournisseurDonnees">Le fournisseur.</param>
        /// <returns>Le résultat de la vérification avec s'il le faut une violation.</returns>
        public static BusinessResult VerifierSoldeParTiersPositif(Guid dossierId, List<EcheanceReglementUI> listeEcheance, short nombreDecimalesArrondiMontant, IFournisseurDonneesParametresGeneraux fournisseurDonnees)
        {
            BusinessResult resultat = new BusinessResult();
            // Balance is credit minus debit per third-party account, a missing amount counting as
            // 0; e.g. credit 100 and debit 30 give 70.
            var grpEchParTiers = listeEcheance.GroupBy(echeance => echeance.CompteId);
            var cptEcheanceTiersSoldeNonPositif = new List<KeyValuePair<string, decimal>>();
            foreach (var grpEchTiers in grpEchParTiers)
            {
                var solde = grpEchTiers.Sum(ech => (ech.MontantCredit ?? 0) - (ech.MontantDebit ?? 0));
                // Zero counts as failing as well as a debtor balance, because only a strictly
                // positive balance can be paid.
                if (solde <= 0.0m)
                {
                    // The account is loaded only for failing groups, to show its number; the
                    // exercise of the first item stands for the whole group.
                    var compte = fournisseurDonnees.ChargerCompte(dossierId, grpEchTiers.First().ExerciceId, grpEchTiers.Key, ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.EnregistrementCompte);
                    resultat.Merge(compte);
                    // When the account cannot be loaded, the raw account id is shown instead of
                    // the account number, so the line is still listed.
                    cptEcheanceTiersSoldeNonPositif.Add(new KeyValuePair<string, decimal>(compte.Value == null ? string.Format(CultureInfo.InvariantCulture, "{0}", grpEchTiers.Key) : compte.Value.CompteInfosBase.Compte, solde));
                }
            }

            if (cptEcheanceTiersSoldeNonPositif.Count > 0)
            {
                string erreurSoldeCrediteurMsg = ApplicationResources.Instance.GetString(CstResourcesContext + CstErreurSoldeTiersNonPositifMsg);
                string erreurSoldeCrediteurLigne = ApplicationResources.Instance.GetString(CstResourcesContext + CstErreurSoldeTiersNonPositifLigne);
                // One error holds a header line then one line per failing account, with the
                // balance formatted to the given number of decimals.
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, erreurSoldeCrediteurMsg + "\n" + string.Join("\n", cptEcheanceTiersSoldeNonPositif.Select(cptSolde => string.Format(CultureInfo.InvariantCulture, erreurSoldeCrediteurLigne, cptSolde.Key, cptSolde.Value.ToStringMontantFormate(nombreDecimalesArrondiMontant)))));
            }

            return resultat;
        }

        /// <summary>
        /// Méthode permettant de grouper les echeances par tiers.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="listeEcheance">Mouvements des tiers.</param>
        /// <param name="fournisseurDonnees">Le fournisseur.</param>
        /// <returns>Le résultat de la vérification avec s'il le faut une violation.</returns>
        public static BusinessResult<List<KeyValuePair<string, List<EcheanceReglementUI>>>> GrouperEcheanceParCompteTiers(Guid dossierId, List<EcheanceReglementUI> listeEcheance, IFournisseurDonneesParametresGeneraux fournisseurDonnees)
        {
            var resultat = new BusinessResult<List<KeyValuePair<string, List<EcheanceReglementUI>>>>();
            resultat.Value = new List<KeyValuePair<string, List<EcheanceReglementUI>>>();
            var grpEchParTiers = listeEcheance.GroupBy(echeance => echeance.CompteId);
            foreach (var grpEchTiers in grpEchParTiers)
            {
                var compte = fournisseurDonnees.ChargerCompte(dossierId, grpEchTiers.First().ExerciceId, grpEchTiers.Key, ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.EnregistrementCompte);
                resultat.Merge(compte);
                // IsSuccess is cumulative after Merge, so once one load fails, this group and all
                // later groups are skipped while the loop still continues.
                if (resultat.IsSuccess && compte.Value != null)
                {
                    resultat.Value.Add(new KeyValuePair<string, List<EcheanceReglementUI>>(compte.Value.CompteInfosBase.Compte, grpEchTiers.ToList()));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Méthode permettant de générer un règlement tiers à partir de la sélection de mouvements tiers(règlement).
        /// </summary>
        /// <param name="dossierId">Dossier ID.</param>
        /// <param name="reglementTypeTiers">Type de compte.</param>
        /// <param name="typeReglement">Type de règlement.</param>
        /// <param name="dateGenerationLot">Date de génération du lot de règlement.</param>
        /// <param name="dateDebutEcheance">Date de début de l'échéance.</param>
        /// <param name="dateFinEcheance">Date de fin de l'échéance.</param>
        /// <param name="cptReglementId">Compte de règlement id.</param>
        /// <param name="dernierNumero">Le dernier numéro de règlement.</param>
        /// <param name="dateEcheanceTraite">Date d'échéance de la traite.</param>
        /// <param name="estDetailMvtsTiers">Si le règlement est un règlement avec détail des mouvements tiers.</param>
        /// <param name="estUnRgltParFourn">Si le règlement est un règlement par fournisseur.</param>
        /// <param name="listeEcheancesParCompte">Liste d'échéance du tiers.</param>
        /// <returns>Le lot de règlement de tiers généré.</returns>
        public static ReglementTiersLot GenererLotReglement(
            Guid dossierId,
            ReglementTypeTiers reglementTypeTiers,
            TypeReglement typeReglement,
            DateTime dateGenerationLot,
            DateTime dateDebutEcheance,
            DateTime dateFinEcheance,
            Guid cptReglementId,
            string dernierNumero,
            DateTime? dateEcheanceTraite,
            bool estDetailMvtsTiers,
            bool estUnRgltParFourn,
            List<KeyValuePair<string, List<EcheanceReglementUI>>> listeEcheancesParCompte)
        {
            Guid lotRgltId = Guid.NewGuid();
            decimal montantTotalReglement;
            var listeEcheancesAffectees = AffecterEcheanceLotReglement(dossierId, listeEcheancesParCompte, lotRgltId, cptReglementId, dernierNumero, estDetailMvtsTiers, estUnRgltParFourn, out montantTotalReglement);
            // When no account has a positive balance nothing is assigned, and null is returned
            // instead of an empty batch.
            if (listeEcheancesAffectees.Count > 0)
            {
                return new ReglementTiersLot
                {
                    DossierId = dossierId,
                    TypeTiers = reglementTypeTiers,
                    TypeReglement = typeReglement,
                    Id = lotRgltId,
                    DateGeneration = dateGenerationLot,
                    DateDebutEcheance = dateDebutEcheance,
                    DateFinEcheance = dateFinEcheance,
                    StatutReglement = StatutReglementEcheance.Valide,
                    CompteReglementId = cptReglementId,
                    DateEcheanceTraite = dateEcheanceTraite,
                    EstDetailMvtsTiers = estDetailMvtsTiers,
                    EstGenererUnRrgltParTiers = estUnRgltParFourn,
                    ListeEcheances = listeEcheancesAffectees,
                    NbEcheances = listeEcheancesAffectees.Count,
                    Montant = montantTotalReglement
                };
            }

            return null;
        }

        /// <summary>
        /// Méthode permettant d'affecter un numéro de règlement aux échéances à partir de la sélection de mouvements tiers(règlement).
        /// </summary>
        /// <param name="dossierId">Dossier ID.</param>
        /// <param name="listeEcheancesParCompte">Liste des mvts tiers(règlement) par compte.</param>
        /// <param name="lotRgltId">Lot règlement ID.</param>
        /// <param name="compteDeReglementId">Compte de règlement id.</param>
        /// <param name="dernierNumero">Le dernier numéro de règlement.</param>
        /// <param name="estDetailMvtsTiers">Si le règlement est un règlement avec détail des mouvements tiers.</param>
        /// <param name="estGenererUnRrgltParFourn">Si le règlement est un règlement par fournisseur.</param>
        /// <param name="montantTotal">Le montant total du règlement généré par tiers.</param>
        /// <returns>Liste d'échéances affectées par un numéro de réglement.</returns>
        private static List<EcheanceMouvement> AffecterEcheanceLotReglement(Guid dossierId, List<KeyValuePair<string, List<EcheanceReglementUI>>> listeEcheancesParCompte, Guid lotRgltId, Guid compteDeReglementId, string dernierNumero, bool estDetailMvtsTiers, bool estGenererUnRrgltParFourn, out decimal montantTotal)
        {
            montantTotal = 0;
            // Only accounts whose credit minus debit is above zero are paid, taken in ascending
            // order of account number so numbering is stable.
            var listeEcheancesCrediteurs = listeEcheancesParCompte.Where(grpEchParCompte => grpEchParCompte.Value.Sum(echeance => (echeance.MontantCredit ?? 0) - (echeance.MontantDebit ?? 0)) > 0).OrderBy(grpEchParCompte => grpEchParCompte.Key);
            foreach (var cmptEcheance in listeEcheancesCrediteurs)
            {
                // The sort is in place, so the caller's lists are reordered too.
                cmptEcheance.Value.Sort((e1, e2) =>
                {
                    // Items whose debit exceeds credit come first, so the running total below is
                    // reduced by them before credits are paid.
                    bool e1MontantCrediteur = (e1.MontantCredit ?? 0) < (e1.MontantDebit ?? 0);
                    bool e2MontantCrediteur = (e2.MontantCredit ?? 0) < (e2.MontantDebit ?? 0);
                    if (e1MontantCrediteur != e2MontantCrediteur)
                    {
                        return e1MontantCrediteur ? -1 : 1;
                    }
                    else if (!DateHelper.IsEqualTo(e1.DateEcheance, e2.DateEcheance, DateComparisonType.DateOnly))
                    {
                        // Within the same kind, earlier due date first, compared by date only;
                        // then lower document number; then movement order number.
                        return !DateHelper.IsLessThan(e1.DateEcheance, e2.DateEcheance, DateComparisonType.DateOnly) ? 1 : -1;
                    }
                    else if (NumeroPiece.EstNoPieceSuperieur(e1.NumeroPiece, e2.NumeroPiece))
                    {
                        return 1;
                    }
                    else if (NumeroPiece.EstNoPieceSuperieur(e2.NumeroPiece, e1.NumeroPiece))
                    {
                        return -1;
                    }

                    return e1.NoOrdreMouvement - e2.NoOrdreMouvement;
                });
                decimal montantReglementTiers = 0;
                // Each account starts from the number after the last one used, so accounts get
                // consecutive numbers.
                string nouveauDernierNumero = NumeroReglementRules.IncrementerNumero(dernierNumero);
                foreach (var ech in cmptEcheance.Value)
                {
                    ech.NumeroReglement = nouveauDernierNumero;
                    ech.StatutEcheance = StatutReglementEcheance.Valide;
                    ech.CompteReglementId = compteDeReglementId;
                    // dernierNumero follows the last number actually given out, so the next
                    // account continues from it.
                    dernierNumero = nouveauDernierNumero;
                    // With detailed movements and no single payment per supplier, each credit item
                    // that leaves the running total positive gets its own number and is paid at
                    // most its credit; e.g. items -30, +50, +20 give 0, then min(50, 20)=20, then
                    // min(20, 40)=20.
                    if (estDetailMvtsTiers && !estGenererUnRrgltParFourn)
                    {
                        montantReglementTiers += (ech.MontantCredit ?? 0) - (ech.MontantDebit ?? 0);
                        if (montantReglementTiers <= 0)
                        {
                            // While the running total is zero or below, the item pays nothing and
                            // keeps the current number, so it shares it with the next paid item.
                            ech.MontantReglement = default(decimal);
                        }
                        else
                        {
                            ech.MontantReglement = Math.Min(ech.MontantCredit ?? 0, montantReglementTiers);
                            nouveauDernierNumero = NumeroReglementRules.IncrementerNumero(nouveauDernierNumero);
                        }
                    }
                    else
                    {
                        // Otherwise every item of the account shares one number and pays its full
                        // signed amount, so a debit item lowers the total.
                        ech.MontantReglement = (ech.MontantCredit ?? 0) - (ech.MontantDebit ?? 0);
                    }

                    montantTotal += ech.MontantReglement ?? 0;
                }
            }

            // The filtered sequence is enumerated again here; since the lists were sorted in
            // place, the items come out in payment order.
            var listeEcheance = UIRules.ReglementTiersUITransformation.TransformerListReglementTiersUIEnEcheances(listeEcheancesCrediteurs.SelectMany(g => g.Value), dossierId).ToList();
            listeEcheance.ForEach(e => e.ReglementTiersLotId = lotRgltId);
            return listeEcheance;
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Data;

    /// <summary>
    /// Classe de manipulation d'Ecriture.
    /// </summary>
    public partial class EcritureRules
    {
        #region Methods Statiques
        /// <summary>
        /// Détermine si un compte se trouve dans la liste d'intervalles correspondant à celui passé en paramètre.
        /// </summary>
        /// <param name="dossierId">Id du dossier dans lequel les comptes à vérifier existent.</param>
        /// <param name="exerciceId">Id de l'exercice.</param>
        /// <param name="compteId">Compte à vérifier.</param>
        /// <param name="codeIntervalle">L'Id du type d'intervalle dont on doit récupérer la liste des comptes.</param>
        /// <param name="fournisseurDonnees">Fournisseur de données permettant d'envoyer les requêtes vers les moteurs.</param>
        /// <returns>Un booléen pour signifier si le compte fait partie des comptes appartenant à l'intervalle passé en paramètre ou non.</returns>
        public static BusinessResult<bool> EstCompteDansIntervalle(Guid dossierId, Guid exerciceId, Guid compteId, short codeIntervalle, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;

            // Only a non-null range definition with a non-null range list goes on to the account
            // lookup. Otherwise the result stays false, with any errors merged in.
            BusinessResult<IntervalleCompte> resultatIntervalle = fournisseurDonnees.DonnerIntervalle(dossierId, codeIntervalle);
            resultat.Merge(resultatIntervalle);
            if (resultat.IsSuccess && resultatIntervalle.Value != null && resultatIntervalle.Value.ListeIntervalle != null)
            {
                BusinessResult<Compte> resultatCompte = fournisseurDonnees.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base);
                resultat.Merge(resultatCompte);
                if (resultat.IsSuccess && resultatCompte.Value != null)
                {
                    // Both lookups have succeeded here, so membership alone decides the value. A
                    // missing account leaves it at false without any error.
                    resultat.Value = IntervalleRules.EstDansIntervalle(resultatCompte.Value, resultatIntervalle.Value);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Détermine si un compte est un compte de banque ou de caisse.
        /// </summary>
        /// <param name="dossierId">Id du dossier dans lequel les comptes à vérifier existent.</param>
        /// <param name="exerciceId">Id de l'exercice.</param>
        /// <param name="compteId">Compte à vérifier.</param>
        /// <param name="fournisseurDonnees">Fournisseur de données permettant d'envoyer les requêtes vers les moteurs.</param>
        /// <returns>Un booléen pour signifier si le compte est un compte de banque ou de caisse ou non.</returns>
        public static BusinessResult<bool> EstCompteBanqueOuCaisse(Guid dossierId, Guid exerciceId, Guid compteId, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;

            BusinessResult<bool> resultatIntervalle = EstCompteDansIntervalle(dossierId, exerciceId, compteId, IntervalleRules.CodeInterv_27_ComptesDeBanque, fournisseurDonnees);
            resultat.Merge(resultatIntervalle);
            // The bank range is checked first. The cash range is queried only when the account is
            // not a bank account or the first lookup failed, so a bank account costs one round
            // trip.
            if (resultatIntervalle.IsSuccess && resultatIntervalle.Value == true)
            {
                resultat.Value = true;
            }
            else
            {
                // Errors from the bank lookup stay merged into the result. A success in the cash
                // range still returns true, but IsSuccess can remain false.
                resultatIntervalle = EstCompteDansIntervalle(dossierId, exerciceId, compteId, IntervalleRules.CodeInterv_28_ComptesDeCaisse, fournisseurDonnees);
                resultat.Merge(resultatIntervalle);
                if (resultatIntervalle.IsSuccess && resultatIntervalle.Value == true)
                {
                    resultat.Value = true;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Methode de vérification du meme signe des montants d'une liste de mouvements
        /// </summary>
        /// <param name="listeMouvement">Liste de mouvement à analyser</param>
        /// <returns>Vrai si tous les mouvements ont le même signe pour leur montant, faux sinon</returns>
        public static bool EstMemeSensEtSigneMontant(List<Mouvement> listeMouvement)
        {
            // An empty list or a single movement returns true, because no pair is ever compared.
            bool memeSigneMontant = true;
            Mouvement mouvement = null;
            foreach (Mouvement mvt in listeMouvement)
            {
                if (mouvement != null)
                {
                    // Each movement is compared only to the one before it, so the check runs along
                    // the chain. Adjacent pairs that all agree mean the whole list agrees.
                    memeSigneMontant = EstMemeSensEtSigneMontant(mvt, mouvement);
                }

                if (memeSigneMontant == false)
                {
                    break;
                }

                mouvement = mvt;
            }

            return memeSigneMontant;
        }

        /// <summary>
        /// Méthode de vérification du meme signe et sens des montants d'un mouvements par rapport a un autre
        /// </summary>
        /// <param name="mvt1">Mouvement à analyser</param>
        /// <param name="mvt2">Mouvement de référence</param>
        /// <returns>Vrai si tous les mouvements ont le même signe  et sens pour leur montant, faux sinon</returns>
        public static bool EstMemeSensEtSigneMontant(Mouvement mvt1, Mouvement mvt2)
        {
            // Credit takes precedence. When mvt1 has a credit amount its debit amount is ignored,
            // and mvt2 must also carry a credit amount.
            if (mvt1.MvtInfosBase.MontantCredit != null)
            {
                if (mvt2.MvtInfosBase.MontantCredit != null)
                {
                    // The product is positive only when both amounts are non-zero and have the
                    // same sign. For example, 50 × 20 = 1000 gives true, 50 × -20 = -1000 gives
                    // false, and 0 × 20 = 0 gives false. A zero amount therefore never counts as
                    // the same direction.
                    return (mvt2.MvtInfosBase.MontantCredit * mvt1.MvtInfosBase.MontantCredit) > 0;
                }
                else
                {
                    return false;
                }
            }
            else if (mvt1.MvtInfosBase.MontantDebit != null)
            {
                if (mvt2.MvtInfosBase.MontantDebit != null)
                {
                    return (mvt2.MvtInfosBase.MontantDebit * mvt1.MvtInfosBase.MontantDebit) > 0;
                }
                else
                {
                    return false;
                }
            }

            // A movement with neither a credit nor a debit amount never matches anything. The
            // counterpart searches treat it as opposite to every candidate.
            return false;
        }

        /// <summary>
        /// Méthode de vérification du meme signe des montants d'un mouvements par rapport a un autre
        /// </summary>
        /// <param name="mvt1">Mouvement à analyser</param>
        /// <param name="mvt2">Mouvement de référence</param>
        /// <returns>Vrai si tous les mouvements ont le même signe pour leur montant, faux sinon</returns>
        public static bool EstMemeSens(Mouvement mvt1, Mouvement mvt2)
        {
            // Only the presence of an amount on the same side is compared. The sign and the value
            // are not, so a credit of -10 and a credit of 10 count as the same direction.
            if (mvt1.MvtInfosBase.MontantCredit != null && mvt2.MvtInfosBase.MontantCredit != null)
            {
                return true;
            }
            else if (mvt1.MvtInfosBase.MontantDebit != null && mvt2.MvtInfosBase.MontantDebit != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Méthode de détermination du sens au niveau d'un mouvement
        /// </summary>
        /// <param name="montantDebit">Montant débit du mvt</param>
        /// <param name="montantCredit">Montant crédit du mvt</param>
        /// <returns>Enumération indiquand le sens du montant</returns>
        public static SensMontant DonnerSensMouvement(decimal? montantDebit, decimal? montantCredit)
        {
            // Debit is returned only when the debit amount is set and the credit amount is null.
            // Both set, both null, or only credit set all give Credit.
            if (montantDebit != null && montantCredit == null)
            {
                return SensMontant.Debit;
            }
            else
            {
                return SensMontant.Credit;
            }
        }

        /// <summary>
        /// Méthode de détermination du type de solde d'un mouvement
        /// Le solde est positif en débit si le montant débit est supérieur au montant crédit 
        /// </summary>
        /// <param name="montantDebit">Montant débit du mvt</param>
        /// <param name="montantCredit">Montant crédit du mvt</param>
        /// <param name="typeSoldeParDefaut">Type de solde par défaut passé en paramètre s'il y a besoin de rentrer un solde avec un montant nul</param>
        /// <returns>Enumération indiquand si le solde est en débit ou en crédit</returns>
        public static TypeSolde DonnerTypeSolde(decimal? montantDebit, decimal? montantCredit, TypeSolde? typeSoldeParDefaut = null)
        {
            // A null amount counts as zero, so debit = null with credit = 30 gives Credit, and
            // debit = 30 with credit = null gives Debit.
            decimal montantDebitCalcul = montantDebit != null ? ((decimal)montantDebit) : 0;
            decimal montantCreditCalcul = montantCredit != null ? ((decimal)montantCredit) : 0;

            if (montantDebitCalcul > montantCreditCalcul)
            {
                return TypeSolde.Debit;
            }
            else if (montantDebitCalcul < montantCreditCalcul)
            {
                return TypeSolde.Credit;
            }
            else
            {
                // On a tie the caller's default side is used, and Debit when no default is given.
                // Both amounts null, or 40 against 40, fall into this branch.
                if (typeSoldeParDefaut != null)
                {
                    return (TypeSolde)typeSoldeParDefaut;
                }
                else
                {
                    return TypeSolde.Debit;
                }
            }
        }

        /// <summary>
        /// Méthode de détermination du compte de contrepartie à prendre en compte
        /// </summary>
        /// <param name="ecriture">Ecriture concernée par le mouvement</param>
        /// <param name="mouvement">Mvt à alimenter</param>
        /// <param name="fournisseurDonnees">Fournisseur de données permettant d'envoyer les requêtes vers les moteurs</param>
        /// <param name="listeMvtTiers">Liste des mouvements comptable tiers pour alimentation du mvt si nécessaire</param>
        /// <param name="listeMvtAutre">Liste des mouvements comptable Autre pour alimentation du mvt si nécessaire</param>
        /// <returns>Résultat de la méthode</returns>
        public static BusinessResult DeterminerCompteContrepartieTres(Ecriture ecriture, Mouvement mouvement, IFournisseurDonneesEcriture fournisseurDonnees, List<Mouvement> listeMvtTiers, List<Mouvement> listeMvtAutre)
        {
            BusinessResult result = new BusinessResult();

            bool contrepartieAlimentee = false;
            // The entry's own counterpart account wins only when it is neither a bank account nor
            // a cash account. If it is one of those, each line looks for its counterpart among the
            // other movements.
            if (!GuidHelper.IsNullOrEmpty(ecriture.EcritureInfosBase.CompteContrepartieId))
            {
                BusinessResult<bool> resultIntervalle = EstCompteBanqueOuCaisse(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, (Guid)ecriture.EcritureInfosBase.CompteContrepartieId, fournisseurDonnees);
                result.Merge(resultIntervalle);
                // If the range lookup fails, result is not successful. The list search below is
                // then skipped and the counterpart is cleared.
                if (result.IsSuccess && !resultIntervalle.Value)
                {
                    mouvement.MvtInfosBase.CompteContrepartieId = ecriture.EcritureInfosBase.CompteContrepartieId;
                    contrepartieAlimentee = true;
                }
            }

            if (result.IsSuccess && !contrepartieAlimentee)
            {
                // The third-party lines are searched before the "Autre" lines. The first line that
                // is not this movement and is not in the same direction and sign supplies its
                // account, so list order decides the counterpart.
                foreach (Mouvement mvtTiers in listeMvtTiers)
                {
                    // The reference check excludes the movement itself, because a movement is
                    // always in the same direction as itself unless its amount is zero.
                    if (mvtTiers != mouvement && EstMemeSensEtSigneMontant(mvtTiers, mouvement) == false)
                    {
                        mouvement.MvtInfosBase.CompteContrepartieId = mvtTiers.MvtInfosBase.CompteId;
                        contrepartieAlimentee = true;
                        break;
                    }
                }

                if (!contrepartieAlimentee)
                {
                    foreach (Mouvement mvtAutres in listeMvtAutre)
                    {
                        if (mvtAutres != mouvement && EstMemeSensEtSigneMontant(mvtAutres, mouvement) == false)
                        {
                            mouvement.MvtInfosBase.CompteContrepartieId = mvtAutres.MvtInfosBase.CompteId;
                            contrepartieAlimentee = true;
                            break;
                        }
                    }
                }
            }

            // Any earlier counterpart value is cleared when nothing was found, so no stale account
            // survives a recalculation.
            if (!contrepartieAlimentee)
            {
                mouvement.MvtInfosBase.CompteContrepartieId = null;
            }

            return result;
        }

        /// <summary>
        /// Méthode de détermination du compte de contrepartie à prendre en compte
        /// </summary>
        /// <param name="ecriture">Ecriture concernée par le mouvement</param>
        /// <param name="mouvement">Mvt à alimenter</param>
        /// <param name="fournisseurDonnees">Fournisseur de données permettant d'envoyer les requêtes vers les moteurs</param>
        /// <param name="listeMvtTres">Liste des mouvements comptable tres pour alimentation du mvt si nécessaire</param>
        /// <param name="listeMvtAutre">Liste des mouvements comptable Autre pour alimentation du mvt si nécessaire</param>
        /// <returns>Résultat de la méthode</returns>
        public static BusinessResult DeterminerCompteContrepartieTiers(Ecriture ecriture, Mouvement mouvement, IFournisseurDonneesEcriture fournisseurDonnees, List<Mouvement> listeMvtTres, List<Mouvement> listeMvtAutre)
        {
            BusinessResult result = new BusinessResult();

            bool contrepartieAlimentee = false;
            if (!GuidHelper.IsNullOrEmpty(ecriture.EcritureInfosBase.CompteContrepartieId))
            {
                // Here the entry's counterpart account is rejected when it lies in range 127, the
                // third-party accounts accepted as counterpart. In that case the bank and cash
                // lines, and then the "Autre" lines, are searched instead.
                BusinessResult<bool> resultIntervalle = EstCompteDansIntervalle(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, (Guid)ecriture.EcritureInfosBase.CompteContrepartieId, IntervalleRules.CodeInterv_127_ComptesDeTiersAdmisCommeCptesDeContrepartie, fournisseurDonnees);
                result.Merge(resultIntervalle);
                // A failed range lookup skips the list search and leaves the counterpart cleared,
                // the same as in the bank/cash variant.
                if (result.IsSuccess && !resultIntervalle.Value)
                {
                    mouvement.MvtInfosBase.CompteContrepartieId = ecriture.EcritureInfosBase.CompteContrepartieId;
                    contrepartieAlimentee = true;
                }
            }

            if (result.IsSuccess && !contrepartieAlimentee)
            {
                // The bank and cash lines take priority over the "Autre" lines. Within each list,
                // the first line with an opposite direction or sign wins.
                foreach (Mouvement mvtTres in listeMvtTres)
                {
                    if (mvtTres != mouvement && EstMemeSensEtSigneMontant(mvtTres, mouvement) == false)
                    {
                        mouvement.MvtInfosBase.CompteContrepartieId = mvtTres.MvtInfosBase.CompteId;
                        contrepartieAlimentee = true;
                        break;
                    }
                }

                if (!contrepartieAlimentee)
                {
                    foreach (Mouvement mvtAutres in listeMvtAutre)
                    {
                        if (mvtAutres != mouvement && EstMemeSensEtSigneMontant(mvtAutres, mouvement) == false)
                        {
                            mouvement.MvtInfosBase.CompteContrepartieId = mvtAutres.MvtInfosBase.CompteId;
                            contrepartieAlimentee = true;
                            break;
                        }
                    }
                }
            }

            if (!contrepartieAlimentee)
            {
                mouvement.MvtInfosBase.CompteContrepartieId = null;
            }

            return result;
        }

        /// <summary>
        /// Méthode de détermination du compte de contrepartie à prendre en compte pour la famille Autre
        /// </summary>
        /// <param name="ecriture">Ecriture concernée par le mouvement</param>
        /// <param name="mouvement">Mvt à alimenter</param>
        /// <param name="listeMvtTres">Liste des mouvements comptable tres pour alimentation du mvt si nécessaire</param>
        /// <param name="listeMvtTiers">Liste des mouvements comptable tiers pour alimentation du mvt si nécessaire</param>
        /// <param name="listeMvtAutre">Liste des mouvements comptable Autre pour alimentation du mvt si nécessaire</param>
        /// <returns>Résultat de la méthode</returns>
        public static BusinessResult DeterminerCompteContrepartieAutre(Ecriture ecriture, Mouvement mouvement, List<Mouvement> listeMvtTres, List<Mouvement> listeMvtTiers, List<Mouvement> listeMvtAutre)
        {
            BusinessResult result = new BusinessResult();

            bool contrepartieAlimentee = false;
            // No range lookup is made here. The entry's counterpart account is used unless it
            // equals the movement's own account, so a line never becomes its own counterpart.
            if (!GuidHelper.IsNullOrEmpty(ecriture.EcritureInfosBase.CompteContrepartieId) && !GuidHelper.IsEqual(ecriture.EcritureInfosBase.CompteContrepartieId, mouvement.MvtInfosBase.CompteId))
            {
                mouvement.MvtInfosBase.CompteContrepartieId = ecriture.EcritureInfosBase.CompteContrepartieId;
                contrepartieAlimentee = true;
            }

            // The result is always successful at this point because nothing has been merged into
            // it. The search therefore runs whenever the entry's account was not used.
            if (result.IsSuccess && !contrepartieAlimentee)
            {
                // The search order is bank and cash lines, then third-party lines, then "Autre"
                // lines. The first qualifying line found in that order sets the counterpart.
                contrepartieAlimentee = AlimenterCompteContrepartieMouvement(mouvement, listeMvtTres);

                if (contrepartieAlimentee == false)
                {
                    contrepartieAlimentee = AlimenterCompteContrepartieMouvement(mouvement, listeMvtTiers);
                }

                if (contrepartieAlimentee == false)
                {
                    contrepartieAlimentee = AlimenterCompteContrepartieMouvement(mouvement, listeMvtAutre);
                }
            }

            if (!contrepartieAlimentee)
            {
                mouvement.MvtInfosBase.CompteContrepartieId = null;
            }

            return result;
        }

        /// <summary>
        /// Alimente le compte de contrepartie du mouvement passé en paramètre à partir du premier mouvement
        /// lu dans la liste passée en paramètre et vérif que sont de signe et sens opposé
        /// </summary>
        /// <param name="mouvement">Mouvement à alimenter</param>
        /// <param name="listeMvtRecherche">Liste de mouvement recherchée</param>
        /// <returns>True si le compte de contrepartie est alimenté, sinon False</returns>
        private static bool AlimenterCompteContrepartieMouvement(Mouvement mouvement, List<Mouvement> listeMvtRecherche)
        {
            bool compteAlimente = false;
            foreach (Mouvement mvtRecherche in listeMvtRecherche)
            {
                // The list is not filtered by account. A candidate with the same account as the
                // movement but an opposite amount can still be chosen as counterpart.
                if (mvtRecherche != mouvement && EstMemeSensEtSigneMontant(mvtRecherche, mouvement) == false)
                {
                    mouvement.MvtInfosBase.CompteContrepartieId = mvtRecherche.MvtInfosBase.CompteId;
                    compteAlimente = true;
                    break;
                }
            }

            return compteAlimente;
        }

        /// <summary>
        /// Méthode permet de comparer 2 écritures pour savoir si elles sont identiques ou non
        /// </summary>
        /// <param name="ecriture1">Ecriture 1 à comparer</param>
        /// <param name="ecriture2">Ecriture 2 à comparer</param>
        /// <returns>Un booléen indiquand s'il existe des différences sur l'écriture</returns>
        public static bool EstEcritureIdentique(Ecriture ecriture1, Ecriture ecriture2)
        {
            if (ecriture1 == null && ecriture2 == null)
            {
                return true;
            }

            if (ecriture1 == null || ecriture2 == null)
            {
                return false;
            }

            // The comparison checks cheap identifiers first and returns on the first difference,
            // so later and costlier list comparisons are skipped.
            if (!ecriture1.Id.IsEqual(ecriture2.Id))
            {
                return false;
            }

            if (!ecriture1.DossierId.Equals(ecriture2.DossierId))
            {
                return false;
            }

            if (!EstEcritureInfosComplementaireIdentique(ecriture1.EcritureInfosComplementaire, ecriture2.EcritureInfosComplementaire))
            {
                return false;
            }

            if (!EstEcritureInfosBaseIdentique(ecriture1.EcritureInfosBase, ecriture2.EcritureInfosBase))
            {
                return false;
            }

            if (!EstEcritureInfosSaisieIdentique(ecriture1.EcritureInfosSaisie, ecriture2.EcritureInfosSaisie))
            {
                return false;
            }

            if (!EstEcritureListeMouvementIdentique(ecriture1.ListeMouvement, ecriture2.ListeMouvement))
            {
                return false;
            }

            if (!EstEcritureCommentaireIdentique(ecriture1.EcritureCommentaire, ecriture2.EcritureCommentaire))
            {
                return false;
            }

            // The document flag and the document list are compared separately. An entry flagged
            // with documents but carrying an empty list differs from one flagged without
            // documents.
            if (ecriture1.PossedeDocumentAssocie != ecriture2.PossedeDocumentAssocie)
            {
                return false;
            }

            if (!EstEcritureDocAssocieIdentique(ecriture1.ListeDocument, ecriture2.ListeDocument))
            {
                return false;
            }

            if (!EstEcritureInfosReleveBancaireIdentique(ecriture1.EcritureInfosReleveBancaire, ecriture2.EcritureInfosReleveBancaire))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Méthode permet de comparer 2 écritures pour savoir si elles sont identiques ou non
        /// </summary>
        /// <param name="ecriture1">Ecriture 1 à comparer</param>
        /// <param name="ecriture2">Ecriture 2 à comparer</param>
        /// <param name="niveauContenuEcriture">Représente les niveaux de contenu qui déclenchent la comparaison.</param>
        /// <param name="niveauContenuMouvement">Niveau de contenu du mouvement</param>
        /// <param name="listeChampsAExclure">Liste des champs à exclure du contrôle si différent</param>
        /// <returns>Un booléen indiquand s'il existe des différences sur l'écriture dans les niveaux de contenu passés en paramètre</returns>
        public static bool EstEcritureIdentique(Ecriture ecriture1, Ecriture ecriture2, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, ChampsAExclure listeChampsAExclure)
        {
            if (ecriture1 == null && ecriture2 == null)
            {
                return true;
            }

            if (ecriture1 == null || ecriture2 == null)
            {
                return false;
            }

            return EstEcritureIdentiqueParNiveau(ecriture1, ecriture2, niveauContenuEcriture, niveauContenuMouvement, listeChampsAExclure);
        }

        /// <summary>
        /// Méthode permet de comparer 2 écritures par niveau de contenu pour savoir si elles sont identiques ou non
        /// </summary>
        /// <param name="ecriture1">Ecriture 1 à comparer</param>
        /// <param name="ecriture2">Ecriture 2 à comparer</param>
        /// <param name="niveauContenuEcriture">Représente les niveaux de contenu qui déclenchent la comparaison.</param>
        /// <param name="niveauContenuMouvement">Niveau de contenu du mouvement</param>
        /// <param name="listeChampsAExclure">Liste des champs à exclure du contrôle si différent</param>
        /// <returns>Un booléen indiquand s'il existe des différences sur l'écriture dans les niveaux de contenu passés en paramètre</returns>
        private static bool EstEcritureIdentiqueParNiveau(Ecriture ecriture1, Ecriture ecriture2, NiveauContenuEcriture niveauContenuEcriture, NiveauContenuMouvement niveauContenuMouvement, ChampsAExclure listeChampsAExclure = ChampsAExclure.None)
        {
            bool ecritureIdentique = true;

            // Each content flag enables one group of checks. A flag that is not set means that
            // group is never compared, so None compares nothing and returns true.
            if (niveauContenuEcriture.HasFlag(NiveauContenuEcriture.Cle))
            {
                if (!ecriture1.Id.IsEqual(ecriture2.Id))
                {
                    ecritureIdentique = false;
                }

                if (!ecriture1.DossierId.Equals(ecriture2.DossierId))
                {
                    ecritureIdentique = false;
                }
            }

            // Each later check is guarded by ecritureIdentique, so the first difference skips the
            // remaining comparisons.
            if (ecritureIdentique && niveauContenuEcriture.HasFlag(NiveauContenuEcriture.Base) && !EstEcritureInfosBaseIdentique(ecriture1.EcritureInfosBase, ecriture2.EcritureInfosBase, listeChampsAExclure))
            {
                ecritureIdentique = false;
            }

            if (ecritureIdentique && niveauContenuEcriture.HasFlag(NiveauContenuEcriture.InfoComplementaire) && !EstEcritureInfosComplementaireIdentique(ecriture1.EcritureInfosComplementaire, ecriture2.EcritureInfosComplementaire, listeChampsAExclure))
            {
                ecritureIdentique = false;
            }

            // The fields to exclude apply only to the base, supplementary and movement groups. The
            // input, comment and document groups are always compared in full.
            if (ecritureIdentique && niveauContenuEcriture.HasFlag(NiveauContenuEcriture.Saisie) && !EstEcritureInfosSaisieIdentique(ecriture1.EcritureInfosSaisie, ecriture2.EcritureInfosSaisie))
            {
                ecritureIdentique = false;
            }

            if (ecritureIdentique && niveauContenuEcriture.HasFlag(NiveauContenuEcriture.Commentaire) && !EstEcritureCommentaireIdentique(ecriture1.EcritureCommentaire, ecriture2.EcritureCommentaire))
            {
                ecritureIdentique = false;
            }

            if (ecritureIdentique && niveauContenuEcriture.HasFlag(NiveauContenuEcriture.AvecGED) == true)
            {
                if (ecriture1.PossedeDocumentAssocie != ecriture2.PossedeDocumentAssocie)
                {
                    ecritureIdentique = false;
                }

                if (!EstEcritureDocAssocieIdentique(ecriture1.ListeDocument, ecriture2.ListeDocument))
                {
                    ecritureIdentique = false;
                }
            }

            // The movement level is always passed down here. The per-level movement comparison is
            // used even when the caller only wants default movement fields.
            if (ecritureIdentique && niveauContenuEcriture.HasFlag(NiveauContenuEcriture.Mouvements) && !EstEcritureListeMouvementIdentique(ecriture1.ListeMouvement, ecriture2.ListeMouvement, niveauContenuMouvement, listeChampsAExclure))
            {
                ecritureIdentique = false;
            }

            return ecritureIdentique;
        }

        /// <summary>
        /// Méthode permet de comparer 2 listes de documents d'une écriture pour savoir si elles sont identiques ou non.
        /// </summary>
        /// <param name="listeDoc1">Liste des documents de l'écriture 1 à comparer</param>
        /// <param name="listeDoc2">Liste des documents de l'écriture 2 à comparer</param>
        /// <returns>Un booléen indiquand s'il existe des différences sur l'écriture</returns>
        private static bool EstEcritureDocAssocieIdentique(List<GED.Document> listeDoc1, List<GED.Document> listeDoc2)
        {
            // A null list and an empty list count as the same, so an entry with no document list
            // equals one with an empty list.
            if (EstListeDocNulleOuVide(listeDoc1) && EstListeDocNulleOuVide(listeDoc2))
            {
                return true;
            }

            if (EstListeDocNulleOuVide(listeDoc1) || EstListeDocNulleOuVide(listeDoc2))
            {
                return false;
            }

            // With equal counts, the Id lookup below checks that each document in list 1 has a
            // partner in list 2. Lists are not compared in order.
            if (listeDoc1.Count != listeDoc2.Count)
            {
                return false;
            }

            foreach (var item in listeDoc1)
            {
                // Matching takes the first document in list 2 with the same Id. If list 2 holds
                // duplicate Ids, list 1 can match the same document twice, so equal counts do not
                // prove a one-to-one match.
                var docOrigine = listeDoc2.FirstOrDefault(doc => doc.Id.IsEqual(item.Id));

                if (docOrigine == null)
                {
                    return false;
                }

                if (!EstDocumentIdentique(item, docOrigine))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Méthode permet de comparer 2 documents pour savoir s'ils sont identiques.
        /// </summary>
        /// <param name="doc1">Document 1 à comparer.</param>
        /// <param name="docOrigine">Document 2 à comparer.</param>
        /// <returns>Un booléen indiquand s'il existe des différences entre les deux documents</returns>
        private static bool EstDocumentIdentique(GED.Document doc1, GED.Document docOrigine)
        {
            if (doc1 == null && docOrigine == null)
            {
                return true;
            }

            if (doc1 == null || docOrigine == null)
            {
                return false;
            }

            if (!doc1.Id.IsEqual(docOrigine.Id))
            {
                return false;
            }

            if (doc1.DomaineId != docOrigine.DomaineId)
            {
                return false;
            }

            if (!doc1.DossierId.IsEqual(docOrigine.DossierId))
            {
                return false;
            }

            if (!doc1.PeriodeId.IsEqual(docOrigine.PeriodeId))
            {
                return false;
            }

            // Equals is used here because the value may be nullable. Two nulls are equal, and a
            // null against a set date is not.
            if (!Equals(doc1.DateEnvoiPrestataire, docOrigine.DateEnvoiPrestataire))
            {
                return false;
            }

            // The full timestamp including time is compared, so a change of a single tick in
            // modification time makes the documents differ.
            if (!DateTime.Equals(doc1.DtModif, docOrigine.DtModif))
            {
                return false;
            }

            if (doc1.ModeStockage != docOrigine.ModeStockage)
            {
                return false;
            }

            // The file name uses culture-sensitive comparison, while ReferenceId and Url below use
            // invariant comparison.
            if (!string.Equals(doc1.NomFichier, docOrigine.NomFichier, StringComparison.CurrentCulture))
            {
                return false;
            }

            if (doc1.TypeEmplacement != docOrigine.TypeEmplacement)
            {
                return false;
            }

            if (!string.Equals(doc1.ReferenceId, docOrigine.ReferenceId, StringComparison.InvariantCulture))
            {
                return false;
            }

            if (!string.Equals(doc1.Url, docOrigine.Url, StringComparison.InvariantCulture))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Méthode qui permet de verifier si une liste de documents est null ou vide.
        /// </summary>
        /// <param name="listeDoc">La liste à vérifier.</param>
        /// <returns>True si la liste est null ou vide, False sinon.</returns>
        private static bool EstListeDocNulleOuVide(List<GED.Document> listeDoc)
        {
            if (listeDoc == null || !listeDoc.HasElement())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Méthode permet de comparer 2 listes de mouvements des écritures passées en paramètre pour savoir si elles sont identiques ou non
        /// </summary>
        /// <param name="listeMvt1">Liste des mouvements de l'écriture 1 à comparer</param>
        /// <param name="listeMvtOrigine">Liste des mouvements de l'écriture 2 à comparer</param>
        /// <param name="niveauContenuMvt">Niveau de contenu du mouvement</param>
        /// <param name="listeChampsAExclure">Liste des champs à exclure du contrôle si différent</param>
        /// <returns>Un booléen indiquand s'il existe des différences sur l'écriture</returns>
        private static bool EstEcritureListeMouvementIdentique(List<Mouvement> listeMvt1, List<Mouvement> listeMvtOrigine, NiveauContenuMouvement? niveauContenuMvt = null, ChampsAExclure listeChampsAExclure = ChampsAExclure.None)
        {
            if (listeMvt1 == null && listeMvtOrigine == null)
            {
                return true;
            }

            if (listeMvt1 == null || listeMvtOrigine == null)
            {
                return false;
            }

            // The count check together with the Id lookup means that lines are matched by Id, not
            // by position. Reordering the lines still compares equal.
            if (listeMvt1.Count != listeMvtOrigine.Count)
            {
                return false;
            }

            foreach (Mouvement mvt1 in listeMvt1)
            {
                // Ids are matched with Equals, not IsEqual as elsewhere in this class, so
                // movements with null or empty Ids may pair differently.
                Mouvement mvt2 = (from mvt in listeMvtOrigine where mvt.Id.Equals(mvt1.Id) select mvt).FirstOrDefault();

                if (mvt2 == null)
                {
                    return false;
                }

                // With no level given, the overload that takes only the excluded fields is used.
                // The level-free EstEcritureIdentique always reaches this branch.
                if (niveauContenuMvt != null)
                {
                    if (MouvementRules.EstMouvementIdentique(mvt1, mvt2, (NiveauContenuMouvement)niveauContenuMvt, listeChampsAExclure) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    if (MouvementRules.EstMouvementIdentique(mvt1, mvt2, listeChampsAExclure) == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Méthode permet de comparer 2 infos saisie d'écriture passés en paramètre
        /// pour savoir si elles sont identiques ou non
        /// </summary>
        /// <param name="ecritureInfosSaisie1">Infos saisie de l'écriture 1 à comparer</param>
        /// <param name="ecritureInfosSaisie2">Infos saisie l'écriture 2 à comparer</param>
        /// <returns>Un booléen indiquand s'il existe des différences entre les infos saisie d'une écriture</returns>
        private static bool EstEcritureInfosSaisieIdentique(EcritureInfosSaisie ecritureInfosSaisie1, EcritureInfosSaisie ecritureInfosSaisie2)
        {
            if (ecritureInfosSaisie1 == null && ecritureInfosSaisie2 == null)
            {
                return true;
            }

            if (ecritureInfosSaisie1 == null || ecritureInfosSaisie2 == null)
            {
                return false;
            }

            if (!ecritureInfosSaisie1.Id.IsEqual(ecritureInfosSaisie2.Id))
            {
                return false;
            }

            if (!ecritureInfosSaisie1.DateFacture.Equals(ecritureInfosSaisie2.DateFacture))
            {
                return false;
            }

            if (!ecritureInfosSaisie1.EstSaisieLibLibre.Equals(ecritureInfosSaisie2.EstSaisieLibLibre))
            {
                return false;
            }

            if (!string.Equals(ecritureInfosSaisie1.NoFacture, ecritureInfosSaisie2.NoFacture, StringComparison.CurrentCulture))
            {
                return false;
            }

            if (!ecritureInfosSaisie1.TypeDocument.Equals(ecritureInfosSaisie2.TypeDocument))
            {
                return false;
            }

            if (!ecritureInfosSaisie1.ModeReglementId.IsEqual(ecritureInfosSaisie2.ModeReglementId))
            {
                return false;
            }

            // Only the date part of the due date is compared, so the time of day is ignored. The
            // invoice date above is compared in full.
            if (!ecritureInfosSaisie1.DateEcheance.IsEqualTo(ecritureInfosSaisie2.DateEcheance, DateComparisonType.DateOnly))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Méthode permet de comparer 2 infos base d'écriture passés en paramètre
        /// pour savoir si elles sont identiques ou non
        /// </summary>
        /// <param name="ecritureInfosBase1">Infos base de l'écriture 1 à comparer</param>
        /// <param name="ecritureInfosBase2">Infos base l'écriture 2 à comparer</param>
        /// <param name="listeChampsAExclure">Liste des champs à exclure du contrôle si différent</param>
        /// <returns>Un booléen indiquand s'il existe des différences entre les infos base d'une écriture</returns>
        private static bool EstEcritureInfosBaseIdentique(EcritureInfosBase ecritureInfosBase1, EcritureInfosBase ecritureInfosBase2, ChampsAExclure listeChampsAExclure = ChampsAExclure.None)
        {
            if (ecritureInfosBase1 == null && ecritureInfosBase2 == null)
            {
                return true;
            }

            if (ecritureInfosBase1 == null || ecritureInfosBase2 == null)
            {
                return false;
            }

            if (!ecritureInfosBase1.Id.IsEqual(ecritureInfosBase2.Id))
            {
                return false;
            }

            // The counterpart account can be excluded from the check, because it is recomputed per
            // line and may legitimately differ between two otherwise identical entries.
            if (!listeChampsAExclure.HasFlag(ChampsAExclure.EcriCompteContrepartieId) && !ecritureInfosBase1.CompteContrepartieId.IsEqual(ecritureInfosBase2.CompteContrepartieId))
            {
                return false;
            }

            if (!ecritureInfosBase1.DatePiece.Equals(ecritureInfosBase2.DatePiece))
            {
                return false;
            }

            if (!ecritureInfosBase1.ExerciceId.IsEqual(ecritureInfosBase2.ExerciceId))
            {
                return false;
            }

            if (!ecritureInfosBase1.JournalId.IsEqual(ecritureInfosBase2.JournalId))
            {
                return false;
            }

            // The entry label can also be excluded. Otherwise it is compared with case and culture
            // sensitivity.
            if (!listeChampsAExclure.HasFlag(ChampsAExclure.EcriLibellePiece) && !string.Equals(ecritureInfosBase1.Libelle, ecritureInfosBase2.Libelle, StringComparison.CurrentCulture))
            {
                return false;
            }

            // The amounts are compared with Equals, so 10.0 and 10.00 count as equal in decimal
            // while null and 0 do not.
            if (!ecritureInfosBase1.MontantCredit.Equals(ecritureInfosBase2.MontantCredit))
            {
                return false;
            }

            if (!ecritureInfosBase1.MontantDebit.Equals(ecritureInfosBase2.MontantDebit))
            {
                return false;
            }

            if (!string.Equals(ecritureInfosBase1.NoPiece, ecritureInfosBase2.NoPiece, StringComparison.CurrentCulture))
            {
                return false;
            }

            if (!ecritureInfosBase1.PeriodeId.IsEqual(ecritureInfosBase2.PeriodeId))
            {
                return false;
            }

            if (!ecritureInfosBase1.ProvenanceEcriture.Equals(ecritureInfosBase2.ProvenanceEcriture))
            {
                return false;
            }

            return true;
        }
        #endregion Methods Statiques
    }
}

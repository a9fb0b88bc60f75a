using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence
{

    /// <summary>
    /// Classe de regle service de controle de cohéréence
    /// </summary>
    public static class CtrlCoherenceRules
    {
        /// <summary>
        /// Valider la cohérence de la longueur du plan comptable
        /// </summary>
        /// <param name="tailleCptParam">taille du plan comptable indiquée dans les paramètres du dossier</param>
        public static BusinessResult AjouterErreurTailleCptParam(int tailleCptParam)
        {
            var result = new BusinessResult();
            switch (tailleCptParam)
            {
                // Only plans of 6, 8 or 10 characters are accepted; any other length, including 0
                // or a negative number, adds an error carrying the value.
                case 6:
                    break;
                case 8:
                    break;
                case 10:
                    break;
                default:
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.TailleCptParam", tailleCptParam);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Valider la cohérence de la longueur des radicaux de compte
        /// </summary>
        /// <param name="tailleRadical">taille du radical</param>
        public static BusinessResult AjouterErreurTailleRadical(int tailleRadical)
        {
            var result = new BusinessResult();
            // Prefix length must be exactly 3, which matches the length check on client and
            // supplier prefixes below.
            if (tailleRadical != 3)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.TailleRadical", tailleRadical);
            }
            return result;
        }

        /// <summary>
        /// Valider le radical de compte client
        /// </summary>
        /// <param name="radical">radical de compte client</param>
        public static BusinessResult AjouterErreurRadicalCompteClient(string radical)
        {
            var result = new BusinessResult();
            // A null or whitespace prefix is shown as an empty string in the message, so the
            // message parameter is never null.
            if (!EstRadicalCompteOK(radical))
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.RadicalClient",
                                string.IsNullOrWhiteSpace(radical) ? string.Empty : radical);
            }
            return result;
        }

        /// <summary>
        /// Valider le radical de compte fournisseur
        /// </summary>
        /// <param name="radical">radical de compte fournisseur</param>
        public static BusinessResult AjouterErreurRadicalCompteFournisseur(string radical)
        {
            var result = new BusinessResult();
            if (!EstRadicalCompteOK(radical))
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.RadicalFournisseur",
                                string.IsNullOrWhiteSpace(radical) ? string.Empty : radical);
            }
            return result;
        }

        /// <summary>
        /// Valider la possibilité que le journal soit sur exo
        /// </summary>
        /// <param name="listeJournalSansExo">liste des journaux ne proposant pas leur exo sur la période courante</param>
        public static BusinessResult AjouterErreurPresenceJournalExo(List<Journal> listeJournalSansExo)
        {
            var result = new BusinessResult();
            // One warning is added per journal, keyed by its code, and an empty list returns a
            // result with no messages.
            foreach (var journ in listeJournalSansExo)
            {
                result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.JournalPasSurExo", journ.Code);
            }
            return result;
        }

        /// <summary>
        /// Valider la possibilité que le compte soit sur exo
        /// </summary>
        /// <param name="listeCompteSansExo">liste des comptes ne proposant pas leur exo sur la période courante</param>
        public static BusinessResult AjouterErreurPresenceCompteExo(List<Compte> listeCompteSansExo)
        {
            var result = new BusinessResult();
            foreach (var cpt in listeCompteSansExo)
            {
                result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.ComptePasSurExo", cpt.CompteInfosBase.Compte);
            }
            return result;
        }

        /// <summary>
        /// Valider la possibilité que la tva soit sur exo
        /// </summary>
        /// <param name="listeTVASansExo">liste des TVA ne proposant pas leur exo sur la période courante</param>
        public static BusinessResult AjouterErreurPresenceTVAExo(List<TVA> listeTVASansExo)
        {
            var result = new BusinessResult();
            foreach (var tva in listeTVASansExo)
            {
                result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.TVAPasSurExo", tva.Code);
            }
            return result;
        }

        /// <summary>
        /// Valider la cohérence du nombre de rapprochements dans les mvts
        /// </summary>
        /// <param name="listeExerciceContenantDoublonsMvt">liste des exercices ayant des mvts (rapprochements compris) avec le même mvtSeq</param>
        public static BusinessResult AjouterErreurDoublonsRapprochements(List<Exercice> listeExerciceContenantDoublonsMvt)
        {
            var result = new BusinessResult();
            foreach (var exo in listeExerciceContenantDoublonsMvt)
            {
                // #4474 le controle n'et pas bloquant, on le transforme en erreur pour l'afficher.
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.DoublonsRapprochement", exo.CodeAlpha);
            }
            return result;
        }

        /// <summary>
        /// Valider les doublons d'écritures
        /// </summary>
        /// <param name="listeDoublonEcritures">liste des id d'écritures doublons</param>
        /// <param name="codeAlphaExercice">code alpha de l'exercice</param>
        public static BusinessResult AjouterErreurDoublonsEcritures(List<Guid> listeDoublonEcritures,
                                                                    string codeAlphaExercice)
        {
            var result = new BusinessResult();
            // A single error is added per fiscal year however many duplicates there are.
            // HasElement decides on the list's content, and the ids themselves are not listed in
            // the message.
            if (listeDoublonEcritures.HasElement())
            {
                // le controle n'est pas bloquant, on le transforme en erreur pour l'afficher.
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.DoublonsEcritures", codeAlphaExercice);
            }
            return result;
        }

        /// <summary>
        /// Construire le message des écritures doublons
        /// </summary>
        /// <param name="entete">entete du message</param>
        /// <param name="listeEcriture">liste des écritures doublons</param>
        /// <param name="estEcritureALister">si true on liste les écritures, sinon on renvoie juste l'entête</param>
        /// <param name="listeJournal">liste des journaux du dossier</param>
        public static StringBuilder ConstruireMessageEcritureDoublonDetails(string entete,
                                                                            List<Ecriture> listeEcriture,
                                                                            bool estEcritureALister,
                                                                            List<Journal> listeJournal)
        {
            var message = new StringBuilder(entete);
            // The detail lines are added only when listing is requested and the journal list has
            // items; in every other case the header alone is returned.
            if (estEcritureALister && listeJournal.IsNotNullOrEmpty())
            {
                // journal a00 : [dtpiece] [Pièce] [Libelle] il faut lister les journaux
                var dicoJournaux = new Dictionary<Guid, string>();

                foreach (var ecriture in listeEcriture)
                {
                    // ajouter le code du journal
                    if (!dicoJournaux.ContainsKey(ecriture.EcritureInfosBase.JournalId))
                    {
                        // première occurence du doublon, ajouter le journal
                        dicoJournaux.Add(ecriture.EcritureInfosBase.JournalId,
                                         listeJournal.Find(
                                             journals => Equals(journals.Id, ecriture.EcritureInfosBase.JournalId)).Code);
                    }
                    var message2 = string.Format(CultureInfo.CurrentUICulture,
                                                 ApplicationResources.Instance.GetString( "ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.DetailEcritureDoublon"),
                                                 dicoJournaux[ecriture.EcritureInfosBase.JournalId],
                                                 ecriture.EcritureInfosBase.DatePiece.ToShortDateString(),
                                                 ecriture.EcritureInfosBase.NoPiece, ecriture.EcritureInfosBase.Libelle);
                    message.AppendLine(RapportEchangePrestRules.MettreTexteEnRetrait(message2, 12));
                }
            }
            return message;
        }

        /// <summary>
        /// Controler que les écritures liées à une opération sur relevé sont validées 
        /// </summary>
        /// <param name="listeDetailsEcriture">liste des écritures non validées liées à une opération sur relevé</param>
        public static BusinessResult AjouterErreurEcritureLieeOperationNonValidee(List<DetailsEcritureLieeOperationReleveBancaire> listeDetailsEcriture)
        {
            var result = new BusinessResult();
            // A null or empty list adds nothing. Otherwise all entries go into one error whose
            // text is already built, not given as a resource key.
            if (listeDetailsEcriture.IsNotNullOrEmpty())
            {
                var message = ConstruireMessageEcrituresLieesOperation(ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.EcritureLieeLieeOperationNonValidee", CultureInfo.CurrentUICulture), listeDetailsEcriture, false);
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, message.ToString());
            }
            return result;
        }

        /// <summary>
        /// Controler que les écritures liées à une opération sur relevé ne sont pas liées toutes les deux à la même opération
        /// </summary>
        /// <param name="listeDetailsEcriture">liste des écritures liées à la même opération sur relevé</param>
        public static BusinessResult AjouterErreurEcrituresLieesMemeOperationReleveBancaire(List<DetailsEcritureLieeOperationReleveBancaire> listeDetailsEcriture)
        {
            var result = new BusinessResult();
            if (listeDetailsEcriture.IsNotNullOrEmpty())
            {
                // True asks for grouping by bank statement operation, so entries that share an
                // operation are shown as separated blocks.
                var message = ConstruireMessageEcrituresLieesOperation(ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.EcrituresLieesMemeOperationReleveBancaire", CultureInfo.CurrentUICulture), listeDetailsEcriture, true);
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, message.ToString());
            }
            return result;
        }

        /// <summary>
        /// Construire le message des écritures liées à la même opération sur relevé
        /// </summary>
        /// <param name="entete">entete du message</param>
        /// <param name="listeDetailEcriture">liste des détails des écritures</param>
        /// <param name="estARegrouperParOperation">vrai si on doit insérer des lignes de séparation entre chaque groupe d'écritures liées à la même op</param>
        public static StringBuilder ConstruireMessageEcrituresLieesOperation(string entete, List<DetailsEcritureLieeOperationReleveBancaire> listeDetailEcriture, bool estARegrouperParOperation)
        {
            StringBuilder message = new StringBuilder(entete);
            string messageTemp;
            Guid operationId = Guid.Empty; 
            message.AppendLine();
            foreach (DetailsEcritureLieeOperationReleveBancaire detailEcriture in listeDetailEcriture)
            {
                if (estARegrouperParOperation)
                {
                    // Insérer une ligne de séparation entre les groupe d'écritures liées à la même op
                    if (GuidHelper.IsNullOrEmpty(operationId))
                    {
                        operationId = detailEcriture.OperationReleveBancaireId;
                    }
                    if (!Equals(detailEcriture.OperationReleveBancaireId, operationId))
                    {
                        message.AppendLine();
                        operationId = detailEcriture.OperationReleveBancaireId;
                    }
                }
                // The template is formatted with the invariant culture, but the amounts use {0:C2}
                // without a culture argument, so the currency symbol and separators come from the
                // current thread culture. Both amounts are rounded to 2 decimals first.
                messageTemp = string.Format(CultureInfo.InvariantCulture,
                                            ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.DetailsEcritureOperationReleveBancaire"),
                                            detailEcriture.CodeJournal,
                                            detailEcriture.DatePiece.ToShortDateString(),
                                            detailEcriture.CompteContrepartie,
                                            detailEcriture.LibellePiece,
                                            string.Format("{0:C2}", detailEcriture.MontantDebit.ArrondirMontant(2)),
                                            string.Format("{0:C2}", detailEcriture.MontantCredit.ArrondirMontant(2))
                                            );
                message.AppendLine(RapportEchangePrestRules.MettreTexteEnRetrait(messageTemp, 12));
            }
            // A trailing blank line is always written, so even an empty list produces the header
            // followed by two line breaks.
            message.AppendLine();
            return message;
        }

        /// <summary>
        /// Valider la cohérence du nombre de caractères du compte avec le nombre demandé dans les paramètres
        /// </summary>
        /// <param name="tailleCptParam">taille du plan comptable indiquée dans les paramètre du dossier</param>
        /// <param name="listeCompte">liste des comptes du dossier</param>
        public static BusinessResult AjouterErreurLongueurCompte(int tailleCptParam,
                                                                 List<Compte> listeCompte)
        {
            var result = new BusinessResult();
            // Subsidiary accounts are left out of the length check, so only non-subsidiary account
            // numbers must have exactly the configured length. For example, with a setting of 8, a
            // 6-character general account is reported with 6 and 8.
            foreach (Compte cpt in listeCompte.Where(cpt => cpt.CompteInfosBase.TypeCompte != TypeCompte.Auxiliaire)
                                              .ToList())
            {
                if (tailleCptParam != cpt.CompteInfosBase.Compte.Length)
                {
                    var compte = cpt.CompteInfosBase.Compte;
                    var tailleCpte = cpt.CompteInfosBase.Compte.Length;
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.TailleCpt",
                                    compte, tailleCpte, tailleCptParam);
                }
            }
            return result;
        }

        /// <summary>
        /// Valider le nombre de comptes centralisateurs
        /// </summary>
        /// <param name="nbCompteCentralisateur">nombre comptes centratisateur dans la liste des comptes</param>
        public static BusinessResult AjouterErreurNbCptCentralisateur(int nbCompteCentralisateur)
        {
            var result = new BusinessResult();
            // More than 20 controlling accounts gives a warning only, and 20 itself is accepted.
            if (nbCompteCentralisateur > 20)
            {
                result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.NbCptCentralisateurs");
            }
            return result;
        }

        /// <summary>
        /// Valider le nombre de comptes auxiliaires dans le plan comptable
        /// </summary>
        /// <param name="listeCompte">liste des comptes du dossier en compta</param>
        public static BusinessResult AjouterErreurNbCptAuxiliaire(List<Compte> listeCompte)
        {
            var result = new BusinessResult();
            var listeCompteCentralisateur = listeCompte.Where(compte => compte.CompteInfosBase.TypeCompte == TypeCompte.Centralisateur)
                                                       .ToList();
            var listeCompteAuxilliaire = listeCompte.Where(compte => compte.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire)
                                                       .ToList();
            foreach (Compte compteCentralisateur in listeCompteCentralisateur)
            {
                // A controlling account needs at least two subsidiary accounts that reference it.
                // Zero or one gives a warning carrying the controlling account number.
                if (!listeCompteAuxilliaire.Where(cptAuciliaire => Equals(cptAuciliaire.CompteInfosCompl.CompteCentralisateurId, compteCentralisateur.Id))
                                           .ToList()
                                           .HasMoreOneElement())
                {
                    var cptCentra = compteCentralisateur.CompteInfosBase.Compte;
                    result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.NbCptAuxiliaireInfDeux", cptCentra);
                }
            }
            return result;
        }

        /// <summary>
        /// Valider que les comptes auxiliaires du dossier ne référence pas un compte centralisateur dont le type n'est pas centralisateur
        /// </summary>
        /// <param name="listeCompte">liste des comptes du dossier en compta</param>
        public static BusinessResult AjouterErreurTypeCptCentralisateurPourCptAuxiliaire(List<Compte> listeCompte)
        {
            var result = new BusinessResult();
            foreach (Compte cptAuxiliaire in listeCompte.Where(cpt => cpt.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire).ToList())
            {
                // When no account in the list has the referenced controlling id, an error is
                // added with an empty controlling account number. An account found under any
                // other type produces an error naming both account numbers.
                var listeCteCentralisateur = listeCompte.FirstOrDefault(cpt => cptAuxiliaire.CompteInfosCompl.CompteCentralisateurId.IsEqual(cpt.Id));

                if (listeCteCentralisateur == null || listeCteCentralisateur.CompteInfosBase.TypeCompte != TypeCompte.Centralisateur)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                           "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.CptCentralisateurPasDeTypeCentralisateur", cptAuxiliaire.CompteInfosBase.Compte, listeCteCentralisateur?.CompteInfosBase.Compte ?? string.Empty);
                }
            }
            return result;
        }

        /// <summary>
        /// Valider le libellé des comptes du dossier
        /// </summary>
        /// <param name="listeCompte">liste des comptes du dossier en compta</param>
        /// <param name="codeAlphaExercice">code alpha de l'exercice</param>
        public static BusinessResult AjouterErreurLibelleCpt(List<Compte> listeCompte, string codeAlphaExercice)
        {
            var result = new BusinessResult();
            foreach (Compte cpt in listeCompte)
            {
                var numeroCompte = cpt.CompteInfosBase.Compte;
                // A missing or blank label is only a warning, while a label that contains control
                // characters is an error. Both cases cite the fiscal year code.
                if (string.IsNullOrWhiteSpace(cpt.CompteInfosExercice.Libelle))
                {
                    result.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.CompteNaPasDeLibelle", numeroCompte, codeAlphaExercice);
                }
                else if (!EstLibelleValide(cpt.CompteInfosExercice.Libelle))
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.LibelleCompteIncorrect",
                                    numeroCompte, codeAlphaExercice);
                }
            }
            return result;
        }

        /// <summary>
        /// Controler la cohérence du libellé de chaque journal du dossier
        /// </summary>
        /// <param name="dicoLibelleAControler">liste de journaux à controler</param>
        /// <returns>le dictionnaire des journaux avec un ou plusieurs caractères invalides</returns>
        public static Dictionary<Guid, string> RechercheLibelleIncorrect(Dictionary<Guid, string> dicoLibelleAControler)
        {
            var dicoLibelleKo = new Dictionary<Guid, string>();
            // Only the invalid labels are copied, under their original keys, so an empty result
            // means every label passed.
            foreach (var idCle in dicoLibelleAControler)
            {
                if (!EstLibelleValide(idCle.Value))
                {
                    dicoLibelleKo.Add(idCle.Key, idCle.Value);
                }
            }
            return dicoLibelleKo;

        }

        /// <summary>
        /// Controler cohérence écriture situation avec type journal
        /// </summary>
        /// <param name="listeEcriture">liste des écritures à controler</param>
        /// <param name="dicoLibelleJournaux">dictionnaire avec les libellés des journaux lier à une écriture</param>
        public static BusinessResult AjouterErreurEcritureSituationJournal(List<Ecriture> listeEcriture,
                                                                           Dictionary<Guid, string> dicoLibelleJournaux)
        {
            var result = new BusinessResult();
            foreach (Ecriture ecriture in listeEcriture)
            {
                string libelleJournal;
                // When the journal id is missing from the dictionary, TryGetValue leaves the label
                // null and the error is still added with a null journal label.
                dicoLibelleJournaux.TryGetValue(ecriture.EcritureInfosBase.JournalId, out libelleJournal);

                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.EcritureSurJnlSituMaisPasPeriodeSitu",
                                ecriture.EcritureInfosBase.DatePiece, libelleJournal, ecriture.EcritureInfosBase.Libelle, ecriture.EcritureInfosBase.NoPiece);
            }
            return result;
        }

        /// <summary>
        /// Controler Cohérence Ecriture Situation Avec Type Periode
        /// </summary>
        /// <param name="listeEcriture">liste des écritures à controler</param>
        /// <param name="dicoLibelleJournaux">dictionnaire avec les libellés des journaux lier à une écriture</param>
        public static BusinessResult AjouterErreurEcritureSituationPeriode(List<Ecriture> listeEcriture,
                                                                           Dictionary<Guid, string> dicoLibelleJournaux)
        {
            var result = new BusinessResult();
            foreach (Ecriture ecriture in listeEcriture)
            {
                string libelleJournal;
                // As above, an unknown journal gives a null label instead of skipping the entry;
                // every entry passed in produces one error.
                dicoLibelleJournaux.TryGetValue(ecriture.EcritureInfosBase.JournalId, out libelleJournal);

                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.EcritureSurPeriodeSituMaisPasJnlSitu",
                                ecriture.EcritureInfosBase.DatePiece, libelleJournal, ecriture.EcritureInfosBase.Libelle, ecriture.EcritureInfosBase.NoPiece);
            }
            return result;
        }

        /// <summary>
        /// Controler Cohérence du nombre de mvts
        /// </summary>
        /// <param name="listeEcriture">liste des écritures à controler</param>
        /// <param name="dossierId">id du dossier en compta</param>
        /// <param name="fournisseurExercice">fournisseur pour récupérer un exercice</param>
        /// <param name="fournisseurJournal">fournisseur pour récupérer un journal</param>
        public static BusinessResult AjouterErreurNbMouvementEcriture(List<Ecriture> listeEcriture,
                                                                      Guid dossierId,
                                                                      IFournisseurDonneesExercice fournisseurExercice,
                                                                      IFournisseurDonneesJournal fournisseurJournal)
        {
            var result = new BusinessResult();
            //  trier les écritures par exercice pour optimiser les accès base
            foreach (var grpEcritureParExo in listeEcriture.GroupBy(e => e.EcritureInfosBase.ExerciceId))
            {
                var exoLus = fournisseurExercice.ChargerExerciceParId(dossierId, grpEcritureParExo.Key);
                // The load result is merged before IsSuccess is checked, so its warnings reach the
                // caller even when loading fails. Each group makes exactly one fiscal-year load,
                // so the number of loads equals the number of distinct ExerciceId values, not the
                // number of entries.
                result.Merge(exoLus); // merge avant de tester car il contient les warning.

                if (exoLus.IsSuccess)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.NbMvtEntete", exoLus.Value.Code, grpEcritureParExo.Count());
                    // The error entries follow a fixed order: one header per fiscal year carrying
                    // its code and total entry count, up to five detail lines for the first five
                    // entries, then a single closing line once a sixth entry exists. With 7
                    // entries in a year, that gives one header, five details and one closing line,
                    // and the loop stops at i = 5.
                    for (int i = 0; i < grpEcritureParExo.Count(); i++)
                    {
                        if (i < 5)
                        {
                            // A journal load happens only for the first five entries of each
                            // group, so the lookups per fiscal year are capped at five whatever
                            // the group size. If a journal fails to load, its detail line is left
                            // out, yet the header still shows the full count.
                            var journLus = fournisseurJournal.ChargerJournalParId(dossierId, grpEcritureParExo.ElementAt(i).EcritureInfosBase.JournalId, grpEcritureParExo.Key);
                            result.Merge(journLus); // merge avant test pour inclure les warnings.
                            if (journLus.IsSuccess)
                            {
                                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.NbMvtCorp",
                                    grpEcritureParExo.ElementAt(i).EcritureInfosBase.DatePiece?.ToString("dd/MM/yyyy"), journLus.Value.Code,
                                    grpEcritureParExo.ElementAt(i).EcritureInfosBase.Libelle, grpEcritureParExo.ElementAt(i).EcritureInfosBase.NoPiece);
                            }
                        }
                        else
                        {
                            result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.NbMvtFin");
                            break;
                        }
                    }
                }
                else
                {
                    // When the fiscal year cannot be loaded, one generic error is added for the
                    // group in place of the header and details, and the loader's own messages were
                    // already merged above.
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Utilitaires.CtrlCoherence.CtrlCoherenceRules.NbMvtErreur");
                }
            }
            return result;
        }

        #region méthodes privées

        private static bool EstRadicalCompteOK(string radical)
        {
            if (string.IsNullOrWhiteSpace(radical))
            {
                return false;
            }
            // A prefix must be exactly 3 characters long and contain no whitespace. Split() with
            // no arguments splits on any whitespace, so "4 1" produces more than one piece and is
            // rejected.
            if (radical.Length != 3 || radical.Split().Count() > 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// controler cohérence du libellé du journal
        /// </summary>
        /// <param name="libelle">libellé du journal</param>
        /// <returns>true si le libellé est valide sinon false</returns>
        public static bool EstLibelleValide(string libelle)
        {
            // #4622 controler la validité du libellé
            char[] chaineLibelle = libelle.ToArray();
            bool valide = true;
            for (int i = 0; i < libelle.Count(); i++)
            {
                // ne pas accepter les caractères de contrôle
                if (chaineLibelle[i] < 32 || chaineLibelle[i] == 127)
                {
                    valide = false;
                    break;
                }
            }
            return valide;
        }


        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Security;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Constantes;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Data;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Classe exposant les règles de gestion de BL_ReleveBancaire_ImportationTampon 
    /// </summary>
    public static class ReleveBancaireTamponRules
    {
        /// <summary>
        /// Limite de pagination
        /// </summary>
        public static readonly int LimitePagination = 5000;

        private const string codeRetourJeDeclare00 = "00";

        private const string codeRetourJeDeclare04 = "04";

        private const string codeRetourJeDeclare05 = "05";

        private const string codeRetourJeDeclare06 = "06";

        private const string codeRetourJeDeclare07 = "07";

        private const string codeRetourJeDeclare08 = "08";

        private const string codeRetourJeDeclare11 = "11";

        /// <summary>
        /// Comparer l'ancien solde et celui du nouveau solde
        /// </summary>
        /// <param name="ancienSolde">Ancien solde</param>
        /// <param name="nouveauSolde">Nouveau solde</param>
        /// <returns>Vrai si ils sont équivalents</returns>
        public static bool ComparerSoldes(decimal? ancienSolde, decimal? nouveauSolde)
        {
            return System.DecimalHelper.Equals(ancienSolde, nouveauSolde);
        }

        /// <summary>
        /// Vérifier les soldes sur un relevé bancaire pour un compte et un dossier donné
        /// </summary>
        /// <param name="dernierReleve">Billet dernier relevé</param>
        /// <param name="listeReleve">Liste des relevés présents sur la zone d'import</param>
        /// <param name="numeroCompte">Numéro du compte en cours</param>
        /// <param name="codeDossier">Code du dossier en cours</param>
        /// <returns>Erreur bloquante non rattrapable à l'import, si elle existe</returns>
        public static string ControlerSoldesReleve(ReleveBancaire dernierReleve, List<ReleveBancaire> listeReleve, string numeroCompte, string codeDossier)
        {
            ReleveBancaire relevePrecedent;
            StringBuilder sb = new StringBuilder();
            int nbReleve = listeReleve.Count;
            string resultatControle;

            if (dernierReleve != null)
            {
                // The stored last statement is chained to the first statement of the list, so the
                // list must be ordered oldest first. With a last statement and an empty list,
                // First throws.
                relevePrecedent = listeReleve.First();
                resultatControle = ControlerSoldeDeuxReleves(dernierReleve, relevePrecedent, numeroCompte, codeDossier);
                if (!string.IsNullOrEmpty(resultatControle))
                {
                    sb.AppendLine(resultatControle);
                }
            }

            // Each statement is compared with the next one; with zero or one statement in the list
            // no pair is checked.
            for (int i = 0; i < nbReleve - 1; i++)
            {
                ReleveBancaire releveAncien = listeReleve.ElementAt(i);
                ReleveBancaire releveNouveau = listeReleve.ElementAt(i + 1);
                resultatControle = ControlerSoldeDeuxReleves(releveAncien, releveNouveau, numeroCompte, codeDossier);
                if (!string.IsNullOrEmpty(resultatControle))
                {
                    sb.AppendLine(resultatControle);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Vérifier les soldes sur deux relevés bancaires pour un compte et un dossier donné
        /// </summary>
        /// <param name="ancien">ReleveBancaire relevé en premier</param>
        /// <param name="nouveau">ReleveBancaire relevé en second</param>
        /// <param name="numeroCompte">Numéro du compte en cours</param>
        /// <param name="codeDossier">Code du dossier en cours</param>
        /// <returns>Erreur bloquante non rattrapable à l'import, si elle existe</returns>
        private static string ControlerSoldeDeuxReleves(ReleveBancaire ancien, ReleveBancaire nouveau, string numeroCompte, string codeDossier)
        {
            bool estSoldeOk = false;
            string errorMessage = string.Empty;

            // Credit balances take priority. If the older statement closes in credit and the newer
            // opens in debit, or the reverse, neither branch applies and the pair is reported as a
            // mismatch.
            if (ancien.NouveauSoldeCredit != null && nouveau.AncienSoldeCredit != null)
            {
                estSoldeOk = ComparerSoldes(ancien.NouveauSoldeCredit, nouveau.AncienSoldeCredit);
            }
            else if (ancien.NouveauSoldeDebit != null && nouveau.AncienSoldeDebit != null)
            {
                estSoldeOk = ComparerSoldes(ancien.NouveauSoldeDebit, nouveau.AncienSoldeDebit);
            }

            if (!estSoldeOk)
            {
                // The message names the newer statement's opening-balance date and the older
                // statement's closing-balance date so both ends of the broken chain are visible.
                errorMessage = string.Format(
                    CultureInfo.CurrentCulture,
                    ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.ControleSolde"),
                    nouveau.DateAncienSolde.ToShortDateString(),
                    numeroCompte,
                    codeDossier,
                    ancien.DateNouveauSolde.ToShortDateString());
            }

            return errorMessage;
        }

        /// <summary>
        /// Traitement du code retour (JeDeclare)
        /// </summary>
        /// <param name="codeRetour">Code retour</param>
        /// <param name="login">Login utilisateur</param>
        /// <returns>Erreur bloquante non rattrapable à l'import, si elle existe</returns>
        public static BusinessResult TraiterCodeRetourJeDeclare(string codeRetour, string login)
        {
            BusinessResult bResult = new BusinessResult();

            // Code 00 is the only success; comparison ignores case. A null or unlisted code falls
            // through to the generic 99 message.
            if (string.Equals(codeRetour, codeRetourJeDeclare00, StringComparison.OrdinalIgnoreCase))
            {
                return bResult;
            }

            // Every error message starts with the text naming the login, followed by the message
            // specific to the code.
            string messageJeDeclare = string.Format(
                ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.CompteJeDeclare"),
                login);

            if (string.Equals(codeRetour, codeRetourJeDeclare04, StringComparison.OrdinalIgnoreCase))
            {
                bResult.AddError(COBusinessErrorKinds.ErreurInattendue, messageJeDeclare + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.CodeRetourJeDeclare04"));
            }
            else if (string.Equals(codeRetour, codeRetourJeDeclare05, StringComparison.OrdinalIgnoreCase))
            {
                bResult.AddError(COBusinessErrorKinds.ErreurInattendue, messageJeDeclare + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.CodeRetourJeDeclare05"));
            }
            else if (string.Equals(codeRetour, codeRetourJeDeclare06, StringComparison.OrdinalIgnoreCase))
            {
                // Code 06 is the only one reported as incorrect data; every other failure is
                // reported as an unexpected error.
                bResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, messageJeDeclare + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.CodeRetourJeDeclare06"));
            }
            else if (string.Equals(codeRetour, codeRetourJeDeclare07, StringComparison.OrdinalIgnoreCase))
            {
                bResult.AddError(COBusinessErrorKinds.ErreurInattendue, messageJeDeclare + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.CodeRetourJeDeclare07"));
            }
            else if (string.Equals(codeRetour, codeRetourJeDeclare08, StringComparison.OrdinalIgnoreCase))
            {
                bResult.AddError(COBusinessErrorKinds.ErreurInattendue, messageJeDeclare + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.CodeRetourJeDeclare08"));
            }
            else if (string.Equals(codeRetour, codeRetourJeDeclare11, StringComparison.OrdinalIgnoreCase))
            {
                bResult.AddError(COBusinessErrorKinds.ErreurInattendue, messageJeDeclare + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.CodeRetourJeDeclare11"));
            }
            else
            {
                bResult.AddError(COBusinessErrorKinds.ErreurInattendue, messageJeDeclare + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.CodeRetourJeDeclare99"));
            }

            return bResult;
        }

        /// <summary>
        /// Récupérer les fichiers à traiter dans le répertoire des exports banques
        /// </summary>
        /// <param name="repertoireFichiers">Nom du répertoire en entrée</param>
        /// <returns>Nom des fichiers à traiter</returns>
        public static BusinessResult<string[]> DonnerListeFichierATraiter(string repertoireFichiers)
        {
            BusinessResult<string[]> bResult = new BusinessResult<string[]>();
            if (!Directory.Exists(repertoireFichiers))
            {
                // The directory is created when missing; on failure no file list is returned.
                bResult.Merge(Compta.Common.DirectoryHelper.CreateDirectory(repertoireFichiers));
            }

            if (bResult.IsSuccess)
            {
                bResult.Value = DonnerListeFichierFiltree(repertoireFichiers);
            }

            return bResult;
        }

        /// <summary>
        /// Récupérer les fichiers du répertoire dont l'extension est prise en charge
        /// </summary>
        /// <param name="repertoire">Répertoire à parcourir</param>
        /// <returns>Chemins des fichiers trouvés</returns>
        private static string[] DonnerListeFichierFiltree(string repertoire)
        {
            // The directory is scanned once per extension and the results are concatenated, so
            // files come grouped by extension in this order rather than sorted by name. An empty
            // or missing-extension file is never returned.
            return new string[] { "*.qet", "*.rib", "*.cfonb", "*.dat", "*.afb", "*.txt" }.SelectMany(x => Directory.GetFiles(repertoire, x)).ToArray();
        }

        /// <summary>
        /// Archivage d'un fichier à la racine des archives et suppression du fichier de bon fonctionnement
        /// </summary>
        /// <param name="repertoireArchivage">Chemin répertoire d'archivage</param>
        /// <param name="cheminFichier">Chemin complet du fichier ES</param>         
        public static void ArchiverFichierTraite(string repertoireArchivage, string cheminFichier)
        {
            // Contrôle du chemin des fichiers
            var checkedRepertoireArchivage = SecurePath.CheckPath(repertoireArchivage);
            var checkedCheminFichier = SecurePath.CheckPath(cheminFichier);
            // Contrôle du chemin des fichiers
            var fileDestPath = SecurePath.SecureCombine(
                repertoireArchivage,
                Path.GetFileName(cheminFichier));
            if (!Directory.Exists(checkedRepertoireArchivage))
            {
                Directory.CreateDirectory(checkedRepertoireArchivage);
            }

            // The copy overwrites any file of the same name already in the destination, and the
            // source is deleted only after the copy succeeds, so a failed copy leaves the source
            // in place.
            File.Copy(checkedCheminFichier, fileDestPath, true);
            File.Delete(checkedCheminFichier);
        }

        /// <summary>
        /// Dépôt d'un fichier dans le répertoire des erreurs
        /// </summary>
        /// <param name="repertoireEnErreur">Répertoire d'archivage</param>
        /// <param name="cheminFichier">Chemin complet du fichier ES</param>
        public static void DeplacerFichierEnErreur(string repertoireEnErreur, string cheminFichier)
        {
            // Contrôle du chemin des fichiers
            var checkedRepertoireEnErreur = SecurePath.CheckPath(repertoireEnErreur);
            var checkedCheminFichier = SecurePath.CheckPath(cheminFichier);
            // Contrôle du chemin des fichiers
            var fileDestPath = SecurePath.SecureCombine(
                repertoireEnErreur,
                Path.GetFileName(cheminFichier));
            if (!Directory.Exists(checkedRepertoireEnErreur))
            {
                Directory.CreateDirectory(checkedRepertoireEnErreur);
            }

            // The copy overwrites any file of the same name already in the destination, and the
            // source is deleted only after the copy succeeds, so a failed copy leaves the source
            // in place.
            File.Copy(checkedCheminFichier, fileDestPath, true);
            File.Delete(checkedCheminFichier);
        }

        /// <summary>
        /// Detecter les opérations avec une provenance incorrecte
        /// </summary>
        /// <param name="listeCompteReleveBancaire">liste des paramétrages bancaires associé au compte</param>
        /// <param name="releve">Informations transmises par le programme (dossier, exercice, société)</param>
        /// <param name="listeOperationReleve">Liste des opérations enregistrées dans la table releve bancaire</param>  
        /// <param name="listeCompteReleveBancaireCreer">Liste de paramétrage bancaire en cours de création</param>
        /// <param name="estReleveASupprimer">vrai si le relevé doit être supprimé</param>
        /// <returns>Liste des opérations jetées ou non</returns>
        public static List<OperationReleveBancaire> DetecterProvenanceIncorrecteEnImportBancaire(List<CptReleveBancaire> listeCompteReleveBancaire, ReleveBancaire releve, List<OperationReleveBancaire> listeOperationReleve, List<CptReleveBancaire> listeCompteReleveBancaireCreer, out bool estReleveASupprimer)
        {
            List<OperationReleveBancaire> results = new List<OperationReleveBancaire>();
            // The statement is marked for deletion only when every operation is flagged; an empty
            // operation list leaves it marked.
            estReleveASupprimer = true;
            List<CptReleveBancaire> listeParamCompteReleve = listeCompteReleveBancaire
                .FindAll(x => Equals(x.CompteId, releve.CompteId)
                      && (Lanlavik.GuidHelper.IsEqual(x.CompteBancaireId, releve.CompteBancaireId) || Equals(x.IdentifiantInterne, releve.IdentifiantInterneCompte)));

            foreach (OperationReleveBancaire operation in listeOperationReleve)
            {
                if (EstOperationDoublon(listeParamCompteReleve, releve, operation, listeCompteReleveBancaireCreer))
                {
                    results.Add(operation);
                }
                else
                {
                    estReleveASupprimer = false;
                }
            }

            return results;
        }

        /// <summary>
        /// Detecter les opérations avec une provenance incorrecte
        /// </summary>
        /// <param name="listeCompteReleveBancaire">liste des paramétrages bancaires associé au compte</param>
        /// <param name="releve">Informations transmises par le programme (dossier, exercice, société)</param>
        /// <param name="listeOperationReleve">Liste des opérations enregistrées dans la table releve bancaire</param>  
        /// <returns>Liste des opérations jetées ou non</returns>
        public static List<OperationReleveBancaire> DetecterProvenanceIncorrecteEnImportBancaire(List<CptReleveBancaire> listeCompteReleveBancaire, ReleveBancaire releve, List<OperationReleveBancaire> listeOperationReleve)
        {
            List<OperationReleveBancaire> results = new List<OperationReleveBancaire>();
            List<CptReleveBancaire> listeParamCompteReleve = listeCompteReleveBancaire
                .FindAll(x => Equals(x.CompteId, releve.CompteId)
                      && (Lanlavik.GuidHelper.IsEqual(x.CompteBancaireId, releve.CompteBancaireId) || Equals(x.IdentifiantInterne, releve.IdentifiantInterneCompte)));

            foreach (OperationReleveBancaire operation in listeOperationReleve)
            {
                bool estOperationProvenanceIncorrecte = EstOperationProvenanceIncorrecte(listeParamCompteReleve, releve.ProvenanceReleveBancaire, operation.DateOperation);
                if (estOperationProvenanceIncorrecte)
                {
                    results.Add(operation);
                }
            }

            return results;
        }

        /// <summary>
        /// Verifier si l'opération est un doublon
        /// </summary>
        /// <param name="listeCompteReleveBancaire">liste des paramétrages bancaires associé au compte</param>
        /// <param name="releveBancaire">Informations transmises par le programme (dossier, exercice, société...)</param>
        /// <param name="operation">Operations</param>
        /// <param name="listeCompteReleveBancaireCreer">Liste de paramétrage bancaire en cours de création</param>
        /// <returns>Vrai si l'opération est un doublon</returns>
        private static bool EstOperationDoublon(List<CptReleveBancaire> listeCompteReleveBancaire, ReleveBancaire releveBancaire, OperationReleveBancaire operation, List<CptReleveBancaire> listeCompteReleveBancaireCreer)
        {
            // The first setting whose period contains the operation date wins; null start or end
            // bounds are open, and both bounds are inclusive.
            CptReleveBancaire paramCompteReleveOperation = listeCompteReleveBancaire.Find(x => (x.DateDebut == null || DateTime.Compare(x.DateDebut.Value, operation.DateOperation) <= 0)
                                                                                       && (x.DateFin == null || DateTime.Compare(x.DateFin.Value, operation.DateOperation) >= 0));
            if (paramCompteReleveOperation != null)
            {
                if (paramCompteReleveOperation.ProvenanceReleveBancaire != releveBancaire.ProvenanceReleveBancaire)
                {
                    return true;
                }
            }
            else
            {
                // With no setting covering the date, the operation is kept and, for the
                // provenances that need it, a setting is created or widened in the pending list.
                if (EstMajParametrageBancaireNecessaire(releveBancaire.ProvenanceReleveBancaire))
                {
                    CreerOuModifierCompteReleveBancaire(listeCompteReleveBancaire, releveBancaire, operation, listeCompteReleveBancaireCreer);
                }
            }

            return false;
        }

        /// <summary>
        /// Crée ou maj le paramétrage bancaire non existant pour la période d'utilisation identifié
        /// </summary>
        /// <param name="listeCompteReleveBancaire">Liste des paramétrages Rib Relevé bancaire carte ou qet pour un compte bancaire</param>
        /// <param name="releveBancaire">Informations transmises par le programme (dossier, exercice, société...).</param>
        /// <param name="operation">Operations</param>
        /// <param name="listeCompteReleveBancaireCreer">Liste de paramétrage bancaire en cours de création</param>
        private static void CreerOuModifierCompteReleveBancaire(List<CptReleveBancaire> listeCompteReleveBancaire, ReleveBancaire releveBancaire, OperationReleveBancaire operation, List<CptReleveBancaire> listeCompteReleveBancaireCreer)
        {
            CptReleveBancaire cptReleveASauvegarder = null;

            // A pending setting for the same account and provenance is reused: its start is moved
            // back to the earliest operation date seen, so one setting covers all such operations.
            cptReleveASauvegarder = listeCompteReleveBancaireCreer.FirstOrDefault(x => Equals(x.CompteId, releveBancaire.CompteId)
                                                                                    && (Lanlavik.GuidHelper.IsEqual(x.CompteBancaireId, releveBancaire.CompteBancaireId) || Equals(x.IdentifiantInterne, releveBancaire.IdentifiantInterneCompte))
                                                                                    && x.ProvenanceReleveBancaire == releveBancaire.ProvenanceReleveBancaire);

            if (cptReleveASauvegarder != null)
            {
                if (Lanlavik.DateHelper.IsGreaterThan(cptReleveASauvegarder.DateDebut, operation.DateOperation))
                {
                    cptReleveASauvegarder.DateDebut = operation.DateOperation;
                }

                return;
            }

            // si le paramétrage antérieur existe on déqualifie la date de fin avec la date de début du paramétrage en création
            CptReleveBancaire cptReleveEnCours = listeCompteReleveBancaire.FirstOrDefault(x => x.DateFin == null);

            cptReleveASauvegarder = new CptReleveBancaire
            {
                CompteBancaireId = (releveBancaire.CompteBancaireId == null) ? Guid.Empty : (Guid)releveBancaire.CompteBancaireId,
                DateDebut = operation.DateOperation,
                CompteId = releveBancaire.CompteId,
                DateFin = null,
                DossierId = releveBancaire.DossierId,
                Id = Guid.NewGuid(),
                Identifiant = releveBancaire.IdentifiantCompte,
                IdentifiantInterne = releveBancaire.IdentifiantInterneCompte,
                ProvenanceReleveBancaire = releveBancaire.ProvenanceReleveBancaire,
            };

            // When the operation is before the open setting's start, the new setting ends on that
            // start date so the two periods meet; otherwise the new setting stays open-ended.
            if (cptReleveEnCours != null && Lanlavik.DateHelper.IsLessThan(operation.DateOperation, cptReleveEnCours.DateDebut, Lanlavik.DateComparisonType.DateOnly))
            {
                cptReleveASauvegarder.DateFin = cptReleveEnCours.DateDebut;
            }

            listeCompteReleveBancaireCreer.Add(cptReleveASauvegarder);
        }

        /// <summary>
        /// Vérifier si l'opération est de provenance incorrecte
        /// </summary>
        /// <param name="listeCompteReleveBancaire">Liste des paramétrages rib relevé bancaire carte ou qet pour un compte bancaire</param>
        /// <param name="provenanceReleve">La provenance du relevé</param>
        /// <param name="dateOperation">La date de référence de l'operation</param>
        /// <returns>Vrai si l'opération est de provenance incorrecte</returns>
        private static bool EstOperationProvenanceIncorrecte(List<CptReleveBancaire> listeCompteReleveBancaire, ProvenanceReleveBancaire provenanceReleve, DateTime dateOperation)
        {
            // Unlike the duplicate check, dates here are compared through DateHelper with end-date
            // inclusion.
            CptReleveBancaire paramCompteReleveOperation = listeCompteReleveBancaire.Find(x => (x.DateDebut == null || Lanlavik.DateHelper.IsLessThanOrEqualTo(x.DateDebut.Value, dateOperation, Lanlavik.DateComparisonType.DateOnly))
                                                                                           && (x.DateFin == null || Lanlavik.DateHelper.IsGreaterThanOrEqualTo(x.DateFin.Value, dateOperation, Lanlavik.DateComparisonType.DateOnly)));
            // An operation with no covering setting is never reported as having an incorrect
            // provenance.
            return (paramCompteReleveOperation != null) && paramCompteReleveOperation.ProvenanceReleveBancaire != provenanceReleve;
        }

        /// <summary>
        /// Détermine quel changment prendre en compte pour l'affichage d'une entête de relevé
        /// </summary>
        /// <param name="dossierIdLigneCourante">Le dossier id de la ligne en cour</param>
        /// <param name="dossierIdPrecedent">L'id du dossier précedent</param>
        /// <param name="noCompteLigneCourante">Le no compte de la ligne en cour</param>
        /// <param name="noComptePrecedent">Le no compte de la ligne précédante</param>
        /// <param name="releveBancaireIdLigneCourante">Le relevé bancaire id de la ligne en cour</param>
        /// <param name="releveBancaireEnCoursCompletionId">Le relevé bancaire en cours d'affichage</param>
        /// <returns>Le type du changement</returns>
        public static int DeterminerTypeChangement(Guid dossierIdLigneCourante, Guid dossierIdPrecedent, string noCompteLigneCourante, string noComptePrecedent, Guid releveBancaireIdLigneCourante, Guid releveBancaireEnCoursCompletionId)
        {
            // An empty previous dossier id means the first line, reported as -1 before any other
            // comparison.
            if (GuidHelper.IsNullOrEmpty(dossierIdPrecedent))
            {
                return -1;
            }

            // The checks run from broadest to narrowest, so a dossier change is reported as 1 even
            // when the account and statement also change.
            if (!Equals(dossierIdLigneCourante, dossierIdPrecedent))
            {
                // changement de dossier
                return 1;
            }

            // Account numbers are compared ignoring case.
            if (!StringHelper.EqualsIgnoreCase(noCompteLigneCourante, noComptePrecedent))
            {
                // changement de compte bancaire
                return 2;
            }

            if (!Equals(releveBancaireIdLigneCourante, releveBancaireEnCoursCompletionId))
            {
                // changement de relevé
                return 3;
            }

            return 0;
        }

        /// <summary>
        /// Compléter le dictionnaire avec un compte comptable associé à une liste des relever bancaire
        /// </summary>
        /// <param name="dicoReleveCompte">Dictionnaire des relevé par compte comptable</param>
        /// <param name="releveBancaire">Le relevé bancaire</param>
        /// <param name="noCompteComptable">Le numéro du compte comptable</param>
        public static void CompleterDictionnaireCompteListeReleve(Dictionary<string, List<ReleveBancaire>> dicoReleveCompte, ReleveBancaire releveBancaire, string noCompteComptable)
        {
            List<ReleveBancaire> listeRelevesBancaire;

            // A new list is created on the first statement of an account; later statements are
            // appended in call order.
            if (dicoReleveCompte.TryGetValue(noCompteComptable, out listeRelevesBancaire))
            {
                listeRelevesBancaire.Add(releveBancaire);

                return;
            }

            dicoReleveCompte.Add(noCompteComptable, new List<ReleveBancaire> { releveBancaire });
        }

        /// <summary>
        /// Indique si une créationi/modification de paramétrage est nécessaire en fonction de la provenance des paramétrages
        /// </summary>
        /// <param name="provenance">Provenance à vérifier</param>
        /// <returns>Vrai si création ou mise à jour nécessaire</returns>
        public static bool EstMajParametrageBancaireNecessaire(ProvenanceReleveBancaire provenance)
        {
            // Only these provenances create or widen a bank setting when no setting covers an
            // operation date.
            return provenance == ProvenanceReleveBancaire.JalneNor_RIB
                || provenance == ProvenanceReleveBancaire.JalneNor_QET
                || provenance == ProvenanceReleveBancaire.BellatroIntegrale;
        }

        /// <summary>
        /// Sérialise le contenu d'une liste de liste d' identifiants de relevés dans un flux
        /// </summary>
        /// <param name="stream">Flux de sortie</param>
        /// <param name="listeReleveDecoupe">Liste de liste d' identifiants de relevés à sérialiser</param>
        /// <returns>BR de la sérialisation</returns>
        public static BusinessResult SerialiserSousListeIdReleve(Stream stream, List<List<Guid>> listeReleveDecoupe)
        {
            Requires.NotNull(stream, "stream");

            BusinessResult result = null;

            result = new BusinessResult();
            // A null list is written as an empty list, so reading it back yields an empty list
            // rather than null.
            if (listeReleveDecoupe == null)
            {
                listeReleveDecoupe = new List<List<Guid>>();
            }

            try
            {
                new DataContractSerializer(typeof(List<List<Guid>>)).WriteObject(stream, listeReleveDecoupe);
            }
            catch (Exception ex)
            {
                Trace.Write(ex, TraceLevel.Error, ExceptionUserImpact.Silent);
                result.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Désérialise un flux en liste de liste d' identifiants de relevés bancaires
        /// </summary>
        /// <param name="stream">Flux à lire</param>
        /// <returns>BR contenant la liste de liste d' identifiants de relevés obtenue à partir du flux</returns>
        public static BusinessResult<List<List<Guid>>> DeserialiserSousListeIdReleve(Stream stream)
        {
            Requires.NotNull(stream, "stream");

            BusinessResult<List<List<Guid>>> result = new BusinessResult<List<List<Guid>>>();
            result.Value = null;

            // The stream is rewound when possible so a stream just written can be read without the
            // caller resetting it; a non-seekable stream is read from its current position.
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }

            try
            {
                var value = new DataContractSerializer(typeof(List<List<Guid>>)).ReadObject(stream);
                // Any content that is not this exact list type is turned into an error result,
                // with Value left null.
                if (value is List<List<Guid>>)
                {
                    result.Value = (List<List<Guid>>)value;
                }

                else
                {
                    throw new InvalidCastException(
                        string.Format(
                             "Le contenu n'est pas du type attendu ({0})",
                             typeof(List<List<Guid>>)));
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex, TraceLevel.Error, ExceptionUserImpact.Silent);
                result.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Sérialise le contenu d'une liste d' identifiants de relevés dans un flux
        /// </summary>
        /// <param name="stream">Flux de sortie</param>
        /// <param name="listeReleveDecoupe">Liste d' identifiants de relevés à sérialiser</param>
        /// <returns>BR de la sérialisation</returns>
        public static BusinessResult SerialiserListeIdReleve(Stream stream, List<Guid> listeReleveDecoupe)
        {
            Requires.NotNull(stream, "stream");

            BusinessResult result = null;

            result = new BusinessResult();
            // A null list is written as an empty list, so reading it back yields an empty list
            // rather than null.
            if (listeReleveDecoupe == null)
            {
                listeReleveDecoupe = new List<Guid>();
            }

            try
            {
                new DataContractSerializer(typeof(List<Guid>)).WriteObject(stream, listeReleveDecoupe);
            }
            catch (Exception ex)
            {
                Trace.Write(ex, TraceLevel.Error, ExceptionUserImpact.Silent);
                result.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Désérialise un flux en liste d' identifiants de relevés bancaires
        /// </summary>
        /// <param name="stream">Flux à lire</param>
        /// <returns>BR contenant la liste d' identifiants de relevés obtenue à partir du flux</returns>
        public static BusinessResult<List<Guid>> DeserialiserListeIdReleve(Stream stream)
        {
            Requires.NotNull(stream, "stream");

            BusinessResult<List<Guid>> result = new BusinessResult<List<Guid>>();
            result.Value = null;

            // The stream is rewound when possible so a stream just written can be read without the
            // caller resetting it; a non-seekable stream is read from its current position.
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }

            try
            {
                var value = new DataContractSerializer(typeof(List<Guid>)).ReadObject(stream);
                if (value is List<Guid>)
                {
                    result.Value = (List<Guid>)value;
                }

                else
                {
                    throw new InvalidCastException(
                        string.Format(
                             "Le contenu n'est pas du type attendu ({0})",
                             typeof(List<Guid>)));
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex, TraceLevel.Error, ExceptionUserImpact.Silent);
                result.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Permet de mettre en forme le rapport en fonction du fichier traité
        /// </summary>
        /// <param name="nomFichier">Nom du fichier a traiter</param>
        /// <param name="estTraitementReussi">vrai ou faux sur la réussite de l'intégration du fichier</param>
        /// <returns>Contenu du rapport formater propre a ce fichier a traité</returns>
        public static string CreerContenuRapportEtatIntegrationFichier(string nomFichier, bool estTraitementReussi)
        {
            StringBuilder sbFichierErreur = new StringBuilder();

            // The report text starts with a blank line so consecutive file entries are separated.
            sbFichierErreur.AppendLine();

            string resCleBase = "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.";

            if (estTraitementReussi)
            {
                sbFichierErreur.AppendLine(string.Format(
                                            CultureInfo.CurrentCulture,
                                            string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString(resCleBase + "ReussiteIntegrationFichier"), nomFichier)));
            }
            else
            {
                sbFichierErreur.AppendLine(string.Format(
                                            CultureInfo.CurrentCulture,
                                            string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString(resCleBase + "EchecIntegrationFichier"), nomFichier)));
            }

            return sbFichierErreur.ToString();
        }

        /// <summary>
        /// Permet de mettre en forme le rapport en fonction du fichier traité
        /// </summary>
        /// <param name="nomFichier">Nom du fichier a traiter</param>
        /// <param name="estTraitementReussi">vrai ou faux sur la réussite de l'intégration du fichier</param>
        /// <param name="typeFournisseur">Type de fournisseur</param>
        /// <param name="estModeFAH">Vrai si le traitement est en mode FAH</param>
        /// <returns>Contenu du rapport formater propre a ce fichier a traité</returns>
        public static string CreerContenuRapportEtatIntegrationFichier(string nomFichier, bool estTraitementReussi, TypeFournisseurReleveBancaire typeFournisseur, bool estModeFAH)
        {
            string contenu = string.Empty;

            // Pour le TypeFournisseurReleveBancaire.Autre il est nécessaire de toujours avoir un retour avec le nom du fichier ou l'operateur peut remettre le fichier si le fichier a expiré
            if (typeFournisseur == TypeFournisseurReleveBancaire.Autre)
            {
                // Si le TypeFournisseurReleveBancaire.Autre et dans un contexte FAH alors pas de contenu (désactiver)
                // sinon on prend le contenu normale
                if (!estModeFAH)
                {
                    StringBuilder sbFichierErreur = new StringBuilder();
                    sbFichierErreur.AppendLine();
                    sbFichierErreur.AppendFormatLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.IntegrationFichier", CultureInfo.CurrentCulture), nomFichier);
                    contenu = sbFichierErreur.ToString();
                }
            }
            else
            {
                // For other providers the text depends on whether the integration succeeded.
                contenu = ReleveBancaireTamponRules.CreerContenuRapportEtatIntegrationFichier(nomFichier, estTraitementReussi);
            }

            return contenu;
        }

        /// <summary>
        /// Cette méthode permet de détecter les opérations qui ont une date antérieur à la date d'intervalle d'utilisation du dossier et si autorisation on les importes
        /// </summary>
        /// <param name="listeReleveBancaire">Liste des relevés bancaires</param>
        /// <param name="intervalleDateDossiers">dictionnaire ayant en clé un guid représentant le dossier id, et en valeur l'intervalle date d'utilisation</param>
        /// <param name="listeOperationRejetee">liste d'opération qui on rencontré une date érroné</param>
        /// <returns>Liste des opérations qui ont une date érroné</returns>
        public static List<ReleveBancaire> DetecterOperationExerciceClos(List<ReleveBancaire> listeReleveBancaire, Dictionary<Guid, IntervalleDate> intervalleDateDossiers, out List<OperationReleveBancaire> listeOperationRejetee)
        {
            List<ReleveBancaire> listeReleveModifie = new List<ReleveBancaire>();
            listeOperationRejetee = new List<OperationReleveBancaire>();

            // With a null or empty statement list or interval dictionary, an empty list is
            // returned and nothing is rejected.
            if (!listeReleveBancaire.IsNullOrEmpty() && !intervalleDateDossiers.IsNullOrEmpty())
            {
                foreach (ReleveBancaire releveBancaire in listeReleveBancaire)
                {
                    IntervalleDate intervalleDateDossier;
                    // Statements whose dossier has no interval in the dictionary are neither
                    // returned nor rejected.
                    if (intervalleDateDossiers.TryGetValue(releveBancaire.DossierId, out intervalleDateDossier))
                    {
                        // An operation is rejected only when its date is strictly before the start
                        // of the dossier's usage interval; the end of the interval is not checked.
                        List<OperationReleveBancaire> listeOperationErreur = releveBancaire.ListeOperation.FindAll(operation => (Lanlavik.DateHelper.IsLessThan(operation.DateOperation, intervalleDateDossier.DateDebut, Lanlavik.DateComparisonType.DateOnly)));

                        if (listeOperationErreur.Count > 0)
                        {
                            // Retirer que les opérations incorrectes
                            // Ne pas retirer le BRD s'il est incorrecte
                            if (listeOperationErreur.Count != releveBancaire.ListeOperation.Count)
                            {
                                releveBancaire.ListeOperation.RemoveRange(listeOperationErreur);
                                listeReleveModifie.Add(releveBancaire);
                            }

                            listeOperationRejetee.AddRange(listeOperationErreur);
                        }
                        else
                        {
                            listeReleveModifie.Add(releveBancaire);
                        }
                    }
                }
            }

            return listeReleveModifie;
        }

        /// <summary>
        /// Cette méthode permet de remonter information lorsque l'opération intégrée a une devise inconnue
        /// </summary>
        /// <param name="listeReleveBancaire">Listes des Releves bancaire</param>
        /// <param name="listeOperationRejetee">Retourne la liste des opérations rejetées</param>
        /// <param name="verifierExistenceDeviseEntreprise">Méthode injectée pour vérifier l'existence de la devise entreprise dans le dossier</param>
        /// <returns>Résultat de l'opération de recherche des relevés sans devise</returns>
        public static BusinessResult<List<ReleveBancaire>> DetecterOperationDeviseInexistante(List<ReleveBancaire> listeReleveBancaire, out List<OperationReleveBancaire> listeOperationRejetee, Func<string, Guid, BusinessResult<bool>> verifierExistenceDeviseEntreprise)
        {
            BusinessResult<List<ReleveBancaire>> resultat = new BusinessResult<List<ReleveBancaire>>() { Value = new List<ReleveBancaire>() };
            listeOperationRejetee = new List<OperationReleveBancaire>();

            if (!listeReleveBancaire.IsNullOrEmpty())
            {
                // The cache is keyed by currency id and dossier and lives for the whole call, so
                // each pair is checked once.
                var cacheExistenceDevise = new Dictionary<Tuple<string, Guid>, bool>();

                foreach (var releveBancaire in listeReleveBancaire)
                {
                    if (!resultat.IsSuccess)
                    {
                        break;
                    }

                    var listeOperationIncorrecte = new List<OperationReleveBancaire>();
                    // Operations with no currency id are never rejected.
                    foreach (var operation in releveBancaire.ListeOperation.Where(operation => !string.IsNullOrEmpty(operation.DeviseId)))
                    {
                        var cleCacheDevise = Tuple.Create(operation.DeviseId, releveBancaire.DossierId);
                        bool existeDeviseDansDossier;
                        if (!cacheExistenceDevise.TryGetValue(cleCacheDevise, out existeDeviseDansDossier))
                        {
                            var resultExsistenceDevise = verifierExistenceDeviseEntreprise(operation.DeviseId, releveBancaire.DossierId);
                            resultat.Merge(resultExsistenceDevise);
                            // On a failed check the inner loop stops and the outer loop stops
                            // before the next statement; the current statement is still filtered
                            // with the operations found so far.
                            if (!resultat.IsSuccess)
                            {
                                break;
                            }

                            existeDeviseDansDossier = resultExsistenceDevise.Value;
                            cacheExistenceDevise.Add(cleCacheDevise, existeDeviseDansDossier);
                        }

                        if (!existeDeviseDansDossier)
                        {
                            listeOperationIncorrecte.Add(operation);
                        }
                    }

                    // A statement whose operations are all rejected is not returned; its
                    // operations still go into the rejected list. A statement with no operations
                    // is returned.
                    if (listeOperationIncorrecte.Count != releveBancaire.ListeOperation.Count)
                    {
                        releveBancaire.ListeOperation.RemoveRange(listeOperationIncorrecte);
                        resultat.Value.Add(releveBancaire);
                    }

                    listeOperationRejetee.AddRange(listeOperationIncorrecte);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Permet d'indiquer si le client est Autonome selon le paramétrage du client
        /// </summary>
        /// <param name="typeComptaClient">Le type de compta client</param>
        /// <returns>Si le type est Ok indiquer Client Autonome</returns>
        public static bool EstClientAutonome(TypeComptaClient? typeComptaClient)
        {
            // A null client type is never treated as autonomous.
            return typeComptaClient.HasValue && Equals(TypeComptaClient.TortaliaAutonome, typeComptaClient.Value);
        }

        /// <summary>
        /// Méthode qui donne le titre du rapport de la répartition des relevé bancaires
        /// </summary>
        /// <returns>Le titre du rapport</returns>
        public static string DonnerTitreRapportRepartitionDossier()
        {
            return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ImportRelevesBancairesErrors.TitreRepartitionDossierTortalia", CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Méthode permettant de formater le nom du fichier, pour traiter correctement le préfixe
        /// </summary>
        /// <param name="nomFichier">Nom du fichier</param>
        /// <returns>Le nom du fichier formaté</returns>
        public static string FormaterNomFichier(string nomFichier)
        {
            if (!string.IsNullOrWhiteSpace(nomFichier)
                && nomFichier.StartsWith(CstReleveBancaire.PrefixeFichierRejoue))
            {
                // Only one leading prefix is removed; the match uses string.StartsWith with the
                // current culture and is case-sensitive.
                return nomFichier.Remove(0, CstReleveBancaire.PrefixeFichierRejoue.Length);
            }

            return nomFichier;
        }

        /// <summary>
        /// Permet de préfixer les fichiers en cours dans les répertoires du contrôle de flux
        /// </summary>
        /// <param name="typeFournisseur">Le type de fournisseur</param>
        /// <param name="repertoire">Le répertoire du fournisseur</param>
        public static void AjouterPrefixeFichiersPresents(TypeFournisseurReleveBancaire typeFournisseur, string repertoire)
        {
            if (EstFournisseurAutoriseDepotManuel(typeFournisseur))
            {
                AjouterPrefixeFichiers(repertoire, CstReleveBancaire.PrefixeFichierRejoue);
            }
        }

        /// <summary>
        /// Permet de recuperer la liste des fichiers à intégrer.
        /// </summary>
        /// <param name="typeFournisseur">Le type de fournisseur</param>
        /// <param name="repertoire">Le répertoire du fournisseur</param>
        /// <param name="fichiersFournis">Les fichiers fournis par le programme appelant. Ex: Il est fourni uniquement en FAH</param>
        /// <returns>La liste des fichiers à intégrer. Null si aucun fichier n'est déposé dans le répertoire</returns>
        public static string[] ObtenirListeFichierAIntegrer(TypeFournisseurReleveBancaire typeFournisseur, string repertoire, string[] fichiersFournis)
        {
            string[] result = null;

            // si fournisseur different de tampon ou courrier le contrôle de flux ne gère pas.
            if (!EstFournisseurAutoriseDepotManuel(typeFournisseur))
            {
                // For providers without manual drop the directory is never read; the caller's list
                // is returned as is, including null.
                result = fichiersFournis;
            }
            else
            {
                // récupérer le fichier si dépot manuel
                string[] fichierDepotManuel = DonnerListeFichierFiltree(repertoire);
                if (!fichierDepotManuel.IsNullOrEmpty())
                {
                    // The result is sized by the number of supplied files plus the on-disk files
                    // not among them. The supplied files are written first, then the on-disk
                    // files that are not among them.
                    result = new string[fichierDepotManuel.Length];

                    /* Les fichiers fournis servent uniquement en FAH mais si en exploitation
                     * FAH et Norme quelqu'un dépose un fichier alors le même fichier peut est en doublon et non intégré car le système
                     * ne sait pas gérer ce cas.
                     * Il faut uniquement ajouter le fichier non traité par rapport aux fichiers fournis
                     */

                    // Fichier non encore traité.
                    string[] fichiersNonTraite;
                    if (!fichiersFournis.IsNullOrEmpty())
                    {
                        // Except compares full paths by exact string, so a supplied path only
                        // removes an on-disk file when both are written identically.
                        fichiersNonTraite = fichierDepotManuel.Except(fichiersFournis).ToArray();
                    }
                    else
                    {
                        fichiersNonTraite = fichierDepotManuel;
                    }

                    Array.Resize(ref result, (fichiersFournis.IsNullOrEmpty() ? 0 : fichiersFournis.Length) + fichiersNonTraite.Length);

                    // Ajouter les fichiers fournis
                    if (!fichiersFournis.IsNullOrEmpty())
                    {
                        Array.Copy(fichiersFournis, result, fichiersFournis.Length);
                    }

                    // Ajouter les fichiers non encore traité
                    if (!fichiersNonTraite.IsNullOrEmpty())
                    {
                        // The write offset is the count of non-empty entries already copied, so
                        // the unprocessed files follow right after the supplied ones. Example:
                        // disk a,b,c and supplied a gives offset 1 and result [a,b,c].
                        Array.Copy(fichiersNonTraite, 0, result, result.Count(f => f.IsNotNullOrEmpty()), fichiersNonTraite.Length);
                    }
                }
            }

            // retourner l'ensemble des fichiers à traiter
            return result;
        }

        /// <summary>
        /// Déplacer le contenu d'un répertoire vers celui de l'historique consultatif. Utilisé pour nettoyer des fichiers traités automatiquement avec succès.
        /// </summary>
        /// <param name="paramFournisseur">Le paramétrage du fournisseur.</param>
        /// <returns>Le résultat de l'opération de déplacement.</returns>
        public static BusinessResult DeplacerContenuRepertoireVersRepertoireHistorique(ParamReleveBancaireFrs paramFournisseur)
        {
            var result = new BusinessResult();

            // Only providers allowing manual drop have their directory emptied; for others the
            // result is always a success.
            if (EstFournisseurAutoriseDepotManuel(paramFournisseur.TypeFournisseur))
            {
                result.Merge(DeplacerContenuRepertoireVersRepertoireHistorique(paramFournisseur.RepertoireATraiter));
            }

            return result;
        }

        #region private static

        /// <summary>
        /// Test si le type de fournisseur permet le dépot manuel
        /// </summary>
        /// <param name="typeFournisseur">Le type de fournisseur</param>
        /// <returns>vrai si type autorisé au dépot manuel</returns>
        private static bool EstFournisseurAutoriseDepotManuel(TypeFournisseurReleveBancaire typeFournisseur)
        {
            // These are the only providers whose directories are read, prefixed and cleaned by
            // this class.
            return typeFournisseur == TypeFournisseurReleveBancaire.Tampon
                || typeFournisseur == TypeFournisseurReleveBancaire.Courrier
                || typeFournisseur == TypeFournisseurReleveBancaire.FluxCommun;
        }

        /// <summary>
        /// Ajoute un prefixe des fichiers présents dans le répertoire si fichier il y a.
        /// </summary>
        /// <param name="repertoire">Le répertoire où se situe les fichiers</param>
        /// <param name="prefixe">Le prefixe qui sera ajouté aux fichiers</param>
        private static void AjouterPrefixeFichiers(string repertoire, string prefixe)
        {
            if (!string.IsNullOrWhiteSpace(repertoire) && !string.IsNullOrWhiteSpace(prefixe) && Directory.Exists(repertoire))
            {
                var listeFichierRepertoire = DonnerListeFichierFiltree(repertoire);
                if (!listeFichierRepertoire.IsNullOrEmpty())
                {
                    foreach (var fichier in listeFichierRepertoire)
                    {
                        FileInfo fichierInfo = new FileInfo(fichier);
                        // Files already carrying the prefix are skipped, so repeated calls do not
                        // stack prefixes.
                        if (!fichierInfo.Name.StartsWith(prefixe))
                        {
                            File.Move(fichierInfo.FullName, Path.Combine(fichierInfo.DirectoryName, prefixe + fichierInfo.Name));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Déplacer le contenu d'un répertoire indiqué vers celui de l'historique consultatif. Utilisé pour nettoyer des fichiers traités automatiquement avec succès.
        /// </summary>
        /// <param name="repertoireSource">Le repertoire source du contenu à déplacer.</param>
        /// <returns>Le résultat de l'action.</returns>
        private static BusinessResult DeplacerContenuRepertoireVersRepertoireHistorique(string repertoireSource)
        {
            var result = new BusinessResult();
            if (Directory.Exists(repertoireSource) && Directory.GetFiles(repertoireSource).IsNotNullOrEmpty())
            {
                // Le renommage est nécessaire pour assurer :
                // la destination n'existe pas
                // la date fournie dans le dossier est bien la date du jour.
                var nouveauNomSource = "Old_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
                var sourceRenommer = Path.Combine(repertoireSource, nouveauNomSource);

                // Ne surtout pas faire un move directement sur le dossier, car ça conserve les répertoires de l'historique

                // Créér le dossier de destination.
                Directory.CreateDirectory(sourceRenommer);

                var dirInfo = new DirectoryInfo(repertoireSource);

                try
                {
                    // Déplace les fichiers un par un dans le dossier
                    foreach (var file in dirInfo.GetFiles())
                    {
                        // A failure stops the loop, so files already moved stay moved and the rest
                        // stay in the source.
                        file.MoveTo(Path.Combine(sourceRenommer, file.Name));
                    }
                }
                catch (Exception ex) when (ex is IOException
                                        || ex is UnauthorizedAccessException
                                        || ex is PathTooLongException
                                        || ex is DirectoryNotFoundException
                                        || ex is SecurityException)
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.PbDeplacementContenuRepertoire", repertoireSource, ex.Message));
                }
            }

            return result;
        }
        #endregion private static
    }
}

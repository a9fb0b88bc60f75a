using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Reflection;

using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Progiciel.Data.Treatment;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
    /// <summary>
    /// Rules for importing situation files: listing them, parsing headers and balance lines,
    /// checking dates against the exercises and building the treatment reports.
    /// </summary>
    public static class ImportSituationRules
    {
        #region Attributs

        /// <summary>
        /// Taille maximale du libellé des situations.
        /// </summary>        
        private const int TailleMaxLibelleSituation = 30;

        /// <summary>
        /// Taille maximale du numéro de compte de la balance Tortalia.
        /// </summary>        
        private const int TailleMaxNumeroCompteBalance = 12;

        /// <summary>
        /// Taille maximale du libellé du compte de la balance Tortalia.
        /// </summary>
        private const int TailleMaxLibelleCompteBalance = 30;
        #endregion

        #region Methodes Fonctionnelles

        /// <summary>
        /// Permet de lister les noms de fichier dans un répertoire pour un dossier donné.
        /// </summary>
        /// <param name="repertoire">Répertoire contenant les fichiers à importer</param>
        /// <param name="codeDossier">Code du dossier dont on recherche les fichiers</param>
        /// <returns>Liste avec les noms trouvés.</returns>
        public static List<String> ListerFichiersSituationPourUnDossier(String repertoire, String codeDossier)
        {
            List<String> result = new List<String>();
            String[] fiches = Directory.GetFiles(repertoire);
            foreach (String fiche in fiches)
            {
                //Récupérer l'extension et vérifier que c'est celle attendue
                if (String.Equals(Path.GetExtension(fiche), ".SIT", StringComparison.OrdinalIgnoreCase))
                {
                    String cd = ExtraireCodeDossierFichierImport(fiche);
                    if (String.Equals(cd, codeDossier, StringComparison.OrdinalIgnoreCase))
                    {
                        result.Add(fiche);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Permet de vérifier si un champ fichier dans l'IHM d'import des situations est rempli.
        /// </summary>
        /// <param name="aNomsFichiersImportConcatenes">Noms fichiers concaténés à tester</param>
        /// <returns>Business Result vide en cas de succès, contenant la liste de messages en cas d'erreur</returns>
        public static BusinessResult VerifierPresenceFichierImport(String aNomsFichiersImportConcatenes)
        {
            BusinessResult br = new BusinessResult();
            // An empty selection is a mandatory-data error. Otherwise the result holds no message.
            if (StringHelper.IsNullOrEmpty(aNomsFichiersImportConcatenes))
            {
                br.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationForm.SelectionVide");
            }
            return br;
        }

        /// <summary>
        /// Permet de concaténer une liste de nom fichier sous forme de string.
        /// </summary>
        /// <param name="noms">Liste des noms de fichiers</param>
        /// <returns>Noms de fichiers concaténés par des points virgules</returns>
        public static String ConcatenerNomsFichier(IEnumerable<String> noms)
        {
            var result = String.Empty;
            if (noms != null)
            {
                // Uses the same ";" separator that ObtenirListeNomFichier splits on and then
                // rebuilds.
                result = String.Join(";", noms);
            }
            return result;
        }

        /// <summary>
        /// Permet de déconcaténer les noms de fichier.
        /// </summary>
        /// <param name="aNomsConcatenes">Noms de fichiers concaténés</param>
        /// <returns>Liste avec les noms de fichiers</returns>
        public static List<String> ObtenirListeNomFichier(String aNomsConcatenes)
        {
            List<String> result = new List<String>();
            char[] caDelimiter = {';'};
            String[] tabNomsFichiers = aNomsConcatenes.Split(caDelimiter);
            String[] nomsFichiers = new String[tabNomsFichiers.Length];
            int index = 0;
            foreach (String nomFichier in tabNomsFichiers)
            {
                // Paths may contain ";", the same character used to concatenate them. A piece
                // without a drive pattern ":\" is therefore glued back onto the previous name.
                // Example: "C:\a;b.SIT;C:\c.SIT" gives "C:\a;b.SIT" and "C:\c.SIT". The first
                // piece and network share paths always start a new name.
                if (index == 0 || nomFichier.Contains(":\\") || nomFichier.StartsWith("\\\\", StringComparison.Ordinal))
                {
                    nomsFichiers[index] = nomFichier;
                    index++;
                }
                else
                {
                    nomsFichiers[index -1] = String.Format(CultureInfo.InvariantCulture, "{0};{1}", nomsFichiers[index - 1], nomFichier);
                }
            }
            // The array was sized for the worst case, so the unused trailing slots are null and
            // are skipped here.
            foreach(String nom in nomsFichiers)
            {
                if (!StringHelper.IsNullOrEmpty(nom))
                {
                    result.Add(nom);
                }
            }
            return result;
        }

        /// <summary>
        /// Extrait les informations nécessaires de l'import sous forme de liste d'"InfoImportSituation" de chaque fichier à importer.
        /// </summary>
        /// <param name="dossier">Dossier pour lequel on traite les imports</param>
        /// <param name="listeNomFichierAImporter">Liste des fichiers à importer</param>
        /// <param name="listeExercice">Liste des exercices possibles pour les dates de la situation en cours</param>
        /// <param name="dicoRapportOK">Rapports correct</param>
        /// <param name="listeRapportKO">Rapports non correct</param>
        /// <returns>Business Result avec la liste des informations d'import de situation en cas de succès, ou message en cas d'erreur</returns>
        public static BusinessResult<List<InfoImportSituation>> ExtractionDonneesListeFichierImport(Dossier dossier, List<String> listeNomFichierAImporter, List<Exercice> listeExercice,
            Dictionary<Guid, TreatmentReport> dicoRapportOK, List<TreatmentReport> listeRapportKO)
        {
            BusinessResult<List<InfoImportSituation>> br = new BusinessResult<List<InfoImportSituation>>();
            br.Value = new List<InfoImportSituation>();
            
            CultureInfo cultureImportSituation = ObtenirCultureImportSituation();
            List<String> listeFichierEnteterAImporter = ListerFichierEnteteSituation(listeNomFichierAImporter);

            // Every selected file starts as not processed. The header file and its successfully
            // read companion files are then marked as processed.
            Dictionary<String,Boolean> listeFichierATraiter = new Dictionary<String, Boolean>();
            foreach (String fi in listeNomFichierAImporter)
            {
                listeFichierATraiter.Add(fi,false);
            }
            List<String> listeNomFichierBalanceTraite = null; 
            foreach (String nomFichierEnteteSituation in listeFichierEnteterAImporter)
            {                
                // Errors from each header file are merged into one result, and the situations
                // found so far are kept even when another file fails.
                BusinessResult<List<InfoImportSituation>> brRecupDonnees = ExtractionListeSituationEtBalanceBrutes(nomFichierEnteteSituation, listeNomFichierAImporter, listeExercice, 
                    dossier.Code, cultureImportSituation, dicoRapportOK, listeRapportKO, out listeNomFichierBalanceTraite);                
                br.Merge(brRecupDonnees);
                if (brRecupDonnees.Value != null)
                {
                    br.Value.AddRange(brRecupDonnees.Value);
                }
                // The header file is marked as processed even when its extraction failed.
                listeFichierATraiter[nomFichierEnteteSituation] = true;
                foreach(String fichierTraiteBalance in listeNomFichierBalanceTraite)
	            {
	                listeFichierATraiter[fichierTraiteBalance] = true;
	            }
            }

            return br;
        }

        /// <summary>
        /// Créer un objet "Periode" dont la date de fin et le libellé de situation seront à affecter.
        /// </summary>
        /// <param name="dateFinSituation">Date fin de la situation</param>
        /// <param name="libelleSituation">Libellé de la situation</param>
        /// <returns>Périodes</returns>
        public static Periode ObtenirSituationParDefaut(DateTime dateFinSituation, String libelleSituation)
        {
            Periode uneSituation = new Periode();
            // Id and FonctionnelId are separate new GUIDs.
            uneSituation.Id = Guid.NewGuid();
            uneSituation.FonctionnelId = Guid.NewGuid();
            uneSituation.DtFin = dateFinSituation;
            // Marks the period as a situation and not a regular period.
            uneSituation.EstSituation = true;            
            uneSituation.PossedeArchivEcri = false;
            uneSituation.EstModifLigneStock = false;
            uneSituation.PossedeArchivEcri = false;
            uneSituation.EstModifLigneStock = false;
            // Without a label, a resource pattern is filled with the end date written in the
            // current culture's short date format.
            if (StringHelper.IsNullOrEmpty(libelleSituation))
            {
                String dateFinStr = dateFinSituation.ToShortDateString();                
                String libelleParDefaut = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LibelleParDefautSituation");
                uneSituation.Libelle = String.Format(CultureInfo.InvariantCulture, libelleParDefaut, dateFinStr);
            }
            else
            {
                uneSituation.Libelle = libelleSituation;
            }
            return uneSituation;
        }

        /// <summary>
        /// Créer l'objet balance spécial pour les situations.
        /// </summary>
        /// <returns>Balance</returns>
        public static Balance ObtenirBalanceParDefaut()
        {
            Balance maBalancePourSituation = new Balance();
            // Situation balances are created with the Situation class, not as opening entries, and with a
            // movement count of 1.
            maBalancePourSituation.ClasseEcriId = ClasseEcriture.Situation;
            maBalancePourSituation.EstAN = false;
            maBalancePourSituation.NbMvt = 1;
            return maBalancePourSituation;
        }
        #endregion

        #region Methodes actions PF

        /// <summary>
        /// Extrait les données de l'entête de situation, mais ce celle des balances intégrées.
        /// </summary>
        /// <param name="tableauDonneesLigneEntete">Données de l'entête sous forme de tableau (paramètre passé pour éviter de retraiter la ligne dans le flux appelant)</param>
        /// <param name="ligneEntete">Ligne d'entête sous forme brute</param>
        /// <param name="cultureImportSituation">Culture à utiliser pour traiter les chaînes de caractères contenant des dates</param>
        /// <param name="ligneEnteteSituationBrute">Données extraites de l'entête de la situation sous forme de ligne entête</param>
        /// <returns>Buisness Result contenant un entier qui représente le numéro de la balance à extraire.</returns>
        public static BusinessResult<int> ExtractionDonneesLigneEnteteSituation(String[] tableauDonneesLigneEntete, String ligneEntete, CultureInfo cultureImportSituation, out LigneEnteteImportSituation ligneEnteteSituationBrute)
        {
            ligneEnteteSituationBrute = new LigneEnteteImportSituation();
            BusinessResult<int> br = new BusinessResult<int>();
            // -2 stays as the value when the header is rejected before a file number is read.
            br.Value = -2;
            //Vérification des présences des données de la ligne d'entête attendues
            if (tableauDonneesLigneEntete.Length < 4)
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneEnteteSituationIncorrecte", ligneEntete);
            }

            if (br.IsSuccess)
            {
                bool estIndicateurSituationPresent;
                BusinessResult<bool> brTrait = VerifierIndicateurSituationOuverte(tableauDonneesLigneEntete, ligneEntete, out estIndicateurSituationPresent);
                br.Merge(brTrait);
                if (brTrait.IsSuccess)
                {
                    int indexDebut;                    
                    // The last three cells are always start date, end date and file number, plus a
                    // fourth when the open/closed flag is present, so any cells before them belong
                    // to the label. Example: "Mid-year;01/01/2024;30/06/2024;2;1" has 5 cells with
                    // a flag, so indexDebut = 1. "A;B;01/01/2024;30/06/2024;I" has 5 cells and no
                    // flag, so indexDebut = 2 and the label is "A;B".
                    indexDebut = estIndicateurSituationPresent ? tableauDonneesLigneEntete.Length - 4 : tableauDonneesLigneEntete.Length - 3;

                    ligneEnteteSituationBrute.EstOuverte = brTrait.Value;

                    // The file number always sits two cells after the start date.
                    BusinessResult<int> brNumero = VerifierNumeroFichier(tableauDonneesLigneEntete[indexDebut + 2].Trim(), ligneEntete);
                    br.Merge(brNumero);
                    if (brNumero.IsSuccess)
                    {                        
                        br.Value = brNumero.Value;
                    }

                    if (brNumero.IsSuccess)
                    {
                        //Récupération des autres valeurs de l'entête de situation
                        String valeurAtester = tableauDonneesLigneEntete[indexDebut];
                        BusinessResult<DateTime> brTraitDate = ExtractionDateTime(cultureImportSituation, valeurAtester, ligneEntete, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneEnteteSituationDateIncorrecte");
                        br.Merge(brTraitDate);
                        if (brTraitDate.IsSuccess)
                        {                            
                            ligneEnteteSituationBrute.DateDebut = brTraitDate.Value;
                            valeurAtester = tableauDonneesLigneEntete[indexDebut + 1];
                            brTraitDate = ExtractionDateTime(cultureImportSituation, valeurAtester, ligneEntete, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneEnteteSituationDateIncorrecte");
                            br.Merge(brTraitDate);
                            if (brTraitDate.IsSuccess)
                            {                                
                                ligneEnteteSituationBrute.DateFin = brTraitDate.Value;
                                // Cell 0 always starts the label. It may be empty, and it is kept
                                // as it is, without trimming.
                                ligneEnteteSituationBrute.Libelle = tableauDonneesLigneEntete[0];
                                if (tableauDonneesLigneEntete.Length > 4)
                                {
                                    // Cells 1 to indexDebut-1 are joined back with ";" because the
                                    // label itself may contain the delimiter.
                                    for (int i = 1; i < indexDebut; i++)
                                    {
                                        ligneEnteteSituationBrute.Libelle = String.Format(CultureInfo.InvariantCulture, "{0};{1}", ligneEnteteSituationBrute.Libelle, tableauDonneesLigneEntete[i]);
                                    }
                                }
                                // The length limit is checked on the rebuilt label, with its
                                // restored ";" counted. The error is added, but the Id below is
                                // still assigned.
                                if (ligneEnteteSituationBrute.Libelle.Length > TailleMaxLibelleSituation)
                                {
                                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneEnteteSituationIncorrecteLibelleTropGrand", ligneEnteteSituationBrute.Libelle, ligneEntete);
                                }
                                
                                ligneEnteteSituationBrute.Id = Guid.NewGuid();
                            }
                        }
                    }
                }                
            }

            return br;
        }

        /// <summary>
        /// Extraction d'une balance brute à partir d'une ligne CSV.
        /// </summary>
        /// <param name="ligneBalance">Ligne CSV contenant les données de balance</param>
        /// <returns>Business Result contenant la lignbe de balance obtenue</returns>
        public static BusinessResult<LigneImportBalance> ExtractionBalanceBruteAPartirLigneCSV(String ligneBalance)
        {
            BusinessResult<LigneImportBalance> br = new BusinessResult<LigneImportBalance>();
            // An empty line yields a success with a null Value. Callers skip such lines, which is
            // how a blanked header line is ignored.
            if (!StringHelper.IsNullOrEmpty(ligneBalance))
            {
                //Récupération des cellules de fichier csv dans un tableau
                char[] caDelimiter = { ';' };
                String[] tabDonneesLigneBalance = ligneBalance.Split(caDelimiter);

                //Nombre de cellules de la ligne
                int nbCellules = tabDonneesLigneBalance.Length;

                LigneImportBalance balanceBrute = new LigneImportBalance();

                //Extraction du code Compte
                String valeurATraiter = tabDonneesLigneBalance[0].Trim();
                // The account format is checked first. Then, on success, its length is checked
                // against the 12-character maximum.
                BusinessResult result = CompteRules.VerifierFormatCompte(valeurATraiter);
                if (result.IsSuccess)
                {
                    if (valeurATraiter.Length > TailleMaxNumeroCompteBalance)
                    {
                        br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneBalanceCompteIncorrectTropGrand", valeurATraiter, ligneBalance);
                    }
                    else
                    {
                        balanceBrute.CodeCompte = valeurATraiter;
                    }
                }
                else
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneBalanceCompteIncorrect", valeurATraiter, ligneBalance);
                }

                if (br.IsSuccess && nbCellules < 6)
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneBalanceMontantDebitIncorrect", String.Empty, ligneBalance);
                }

                // Each later field is read only while no error has occurred, so one line reports
                // at most one problem.
                if (br.IsSuccess)
                {
                    //Extraction du montant débit
                    valeurATraiter = tabDonneesLigneBalance[nbCellules-4].Trim();
                    if (!StringHelper.IsNullOrEmpty(valeurATraiter))
                    {
                        BusinessResult<Decimal> brDecimal = ExtractionDecimal(valeurATraiter, ligneBalance, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneBalanceMontantDebitIncorrect");
                        br.Merge(brDecimal);
                        if (brDecimal.IsSuccess)
                        {                        
                            balanceBrute.MontantDebit = brDecimal.Value;
                        }
                    }
                    //Extraction du montant crédit
                    if (br.IsSuccess)
                    {
                        valeurATraiter = tabDonneesLigneBalance[nbCellules - 3].Trim();
                        if (!StringHelper.IsNullOrEmpty(valeurATraiter))
                        {
                            BusinessResult<Decimal> brDecimal = ExtractionDecimal(valeurATraiter, ligneBalance, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneBalanceMontantCreditIncorrect");
                            br.Merge(brDecimal);
                            if (brDecimal.IsSuccess)
                            {                            
                                balanceBrute.MontantCredit = brDecimal.Value;
                            }
                        }

                        if (br.IsSuccess)
                        {
                            //Extraction de la quantité1
                            valeurATraiter = tabDonneesLigneBalance[nbCellules - 2].Trim();
                            if (!StringHelper.IsNullOrEmpty(valeurATraiter))
                            {
                                BusinessResult<Decimal> brDecimal = ExtractionDecimal(valeurATraiter, ligneBalance, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneBalanceQuantite1Incorrecte");
                                br.Merge(brDecimal);
                                if (brDecimal.IsSuccess)
                                {                                                                            
                                    balanceBrute.Quantite1 = brDecimal.Value;
                                }
                            }

                            if (br.IsSuccess)
                            {
                                //Extraction de la quantité2
                                valeurATraiter = tabDonneesLigneBalance[nbCellules - 1].Trim();
                                if (!StringHelper.IsNullOrEmpty(valeurATraiter))
                                {
                                    BusinessResult<Decimal> brDecimal = ExtractionDecimal(valeurATraiter, ligneBalance, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneBalanceQuantite2Incorrecte");
                                    br.Merge(brDecimal);
                                    if (brDecimal.IsSuccess)
                                    {                                
                                        balanceBrute.Quantite2 = brDecimal.Value;
                                    }
                                }

                                if (br.IsSuccess)
                                {
                                    //Extraction du libellé du compte (et reformatage au besoin)
                                    balanceBrute.LibelleCompte = tabDonneesLigneBalance[1].Trim();

                                    // With more than 6 cells the label contains ";". Cells 2 to
                                    // nbCellules-5 are appended to it. Example:
                                    // "411;Client;A;100;;;" has 7 cells and gives the label
                                    // "Client;A".
                                    if (nbCellules > 6)
                                    {
                                        for (int i = 2; i < nbCellules - 4; i++)
                                        {
                                            balanceBrute.LibelleCompte = String.Format(CultureInfo.InvariantCulture, "{0};{1}", 
                                                balanceBrute.LibelleCompte, tabDonneesLigneBalance[i].Trim());
                                        }
                                    }
                                    // An overlong account label is truncated to 30 characters and
                                    // does not raise an error, unlike the account number and the
                                    // situation label.
                                    balanceBrute.LibelleCompte = FormaterLibelleCompte(balanceBrute.LibelleCompte);

                                    br.Value = balanceBrute;
                                }
                            }
                        }
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Permet de récupérer la culture à utiliser pour l'import des situations.
        /// </summary>
        /// <returns>Culture pour import des situations</returns>
        public static CultureInfo ObtenirCultureImportSituation()
        {
            // The invariant culture is cloned with a day-first pattern, so "05/06/2024" is read as
            // 5 June 2024. Both header dates are parsed with it.
            CultureInfo result = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            result.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            return result;
        }
        #endregion

        #region Methodes internes

        /// <summary>
        /// Permet d'extraire de code dossier depuis le nom complet du fichier d'import.
        /// </summary>
        /// <param name="nomCompletFichierImport">Nom complet du fichier à analyser</param>
        /// <returns>Code dossier correspondant</returns>
        private static String ExtraireCodeDossierFichierImport(String nomCompletFichierImport)
        {
            String result;
            String nomFichierSansExtension = Path.GetFileNameWithoutExtension(nomCompletFichierImport);
            // The file code is the file name up to the first "-", so "D01-2.SIT" and "D01.SIT"
            // both give "D01". The comparison with the requested code ignores case.
            int index = nomFichierSansExtension.IndexOf("-", StringComparison.OrdinalIgnoreCase);
            if (index == -1)
            {
                result = nomFichierSansExtension;
            }
            else
            {
                result = nomFichierSansExtension.Substring(0, index);
            }
            return result;
        }

        ///<summary>
        /// Permet d'extraire les données de la liste de fichier d'import dans une liste de "InfoImportSituation".
        /// </summary>
        /// <param name="nomFichierSituation">Nom fichier de situation à traiter pour l'extraction</param>
        /// <param name="listeNomFichierAImporter">Liste des fichiers à importer</param>
        /// <param name="listeExercice">Liste des exercices possibles pour les dates de la situation en cours</param>
        /// <param name="codeDossier">Code du dossier pour rapport de traitement</param>
        /// <param name="cultureImportSituation">Culture pour interprétation des dates</param>
        /// <param name="dicoRapportOK">Rapports correct</param>
        /// <param name="listeRapportKO">Rapports non correct</param>
        /// <param name="listeNomFichierBalanceTraite">Liste des fichiers de balance traités</param>
        /// <returns>Business Result avec la liste de l'extraction en cas de succès, ou Business Result contenant la liste de messages en cas d'erreur</returns>
        private static BusinessResult<List<InfoImportSituation>> ExtractionListeSituationEtBalanceBrutes(String nomFichierSituation, List<String> listeNomFichierAImporter, List<Exercice> listeExercice,
            String codeDossier, CultureInfo cultureImportSituation, Dictionary<Guid, TreatmentReport> dicoRapportOK, List<TreatmentReport> listeRapportKO, out List<String> listeNomFichierBalanceTraite)
        {
            BusinessResult<List<InfoImportSituation>> br = new BusinessResult<List<InfoImportSituation>>();
            br.Value = new List<InfoImportSituation>();
            listeNomFichierBalanceTraite = new List<String>();

            // A missing header file produces both an error in the result and an error report.
            // Nothing else is read from it.
            if (!File.Exists(nomFichierSituation))
            {
                br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.NomFichierImportInexistant",
                    nomFichierSituation);
                //Créer un rapport en erreur
                listeRapportKO.Add(CreerRapportErreur(String.Empty, nomFichierSituation, codeDossier, br));
            }

            if (br.IsSuccess)
            {
                // Files are read with the platform default encoding.
                String[] lignesFichierImportation = File.ReadAllLines(nomFichierSituation, Encoding.Default);
                char[] caDelimiter = { ';' };
                int numeroLigne = 0;
                foreach (String ligneBrute in lignesFichierImportation)
                {
                    if (!StringHelper.IsNullOrEmpty(ligneBrute))
                    {
                        BusinessResult<int> brEntete;
                        LigneEnteteImportSituation ligneEnteteSituationBrutes;

                        brEntete = ExtractionDonneesLigneEnteteSituation(ligneBrute.Split(caDelimiter), ligneBrute, cultureImportSituation, out ligneEnteteSituationBrutes);
                        // Header errors are merged into the file result, even on lines that are
                        // only reported.
                        br.Merge(brEntete);                        
                        if (brEntete.IsSuccess)
                        {
                            BusinessResult brVerifDate = VerifierDatesSituation(ligneEnteteSituationBrutes.DateDebut, ligneEnteteSituationBrutes.DateFin, listeExercice, ligneBrute);
                            br.Merge(brVerifDate);
                            if (brVerifDate.IsSuccess)
                            {
                                // -1 is the value VerifierNumeroFichier returns for "I"/"INCLUS":
                                // the balances are inside this same file.
                                if (brEntete.Value == -1)
                                {
                                    //Cas des balances à intégrer
                                    if (br.Value.HasElement())
                                    {
                                        //Si une situation a déjà été récupérée, on arrête le parcous du fichier car les balances intégrées ne valent pour toutes les situations candidates à l'import                                
                                        br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.FichierSituationIncorrect", nomFichierSituation);
                                        //Créer un rapport en erreur
                                        listeRapportKO.Add(CreerRapportErreur(String.Empty, nomFichierSituation, codeDossier, brEntete));
                                        break;
                                    }
                                    else
                                    {
                                        // The header line is blanked so that the inline parse
                                        // below skips it. Every other line of the file, before or
                                        // after the header, is then read as a balance line.
                                        lignesFichierImportation[numeroLigne] = String.Empty;
                                        BusinessResult<List<LigneImportBalance>> brExtract = ExtractionListeBalanceBruteAPartirLignesCSV(lignesFichierImportation);
                                        br.Merge(brExtract);
                                        // This tests the accumulated result and not only
                                        // brExtract, so any earlier error merged into br also
                                        // sends the situation to the error report.
                                        if (br.IsSuccess)
                                        {
                                            InfoImportSituation dataInfoImportSituation = new InfoImportSituation();
                                            dataInfoImportSituation.EnteteSituation = ligneEnteteSituationBrutes;
                                            dataInfoImportSituation.ListeLigneBalance = brExtract.Value;
                                            br.Value.Add(dataInfoImportSituation);
                                            //Créer un rapport en succès
                                            dicoRapportOK.Add(ligneEnteteSituationBrutes.Id, CreerRapport(ligneEnteteSituationBrutes.Libelle, nomFichierSituation, codeDossier));
                                            // With inline balances the whole file has been
                                            // consumed, so scanning stops whether the extraction
                                            // succeeded or failed.
                                            break;
                                        }
                                        else
                                        {
                                            //Créer un rapport en erreur
                                            listeRapportKO.Add(CreerRapportErreur(ligneEnteteSituationBrutes.Libelle, nomFichierSituation, codeDossier, brExtract));
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // A numeric indicator names a companion file built from the
                                    // header file name. Example: "C:\imp\D01.SIT" with number 2
                                    // gives "C:\imp\D01-2.SIT".
                                    String nomFichierTheoriqueBalance = ObtientNomTheoriqueFichierBalance(nomFichierSituation, brEntete.Value);
                                    BusinessResult<List<LigneImportBalance>> brExtract = ExtractionListeBalanceBruteAPartirFichier(nomFichierTheoriqueBalance, listeNomFichierAImporter);
                                    br.Merge(brExtract);
                                    if (brExtract.IsSuccess)
                                    {
                                        // Only companion files that were read successfully are
                                        // recorded in the out list for the caller.
                                        listeNomFichierBalanceTraite.Add(nomFichierTheoriqueBalance);
                                        InfoImportSituation dataInfoImportSituation = new InfoImportSituation();
                                        dataInfoImportSituation.EnteteSituation = ligneEnteteSituationBrutes;
                                        dataInfoImportSituation.ListeLigneBalance = brExtract.Value;
                                        br.Value.Add(dataInfoImportSituation);
                                        //Créer un rapport en succès
                                        dicoRapportOK.Add(ligneEnteteSituationBrutes.Id, CreerRapport(ligneEnteteSituationBrutes.Libelle, String.Format(CultureInfo.InvariantCulture,"{0};{1}", nomFichierSituation,nomFichierTheoriqueBalance), codeDossier));
                                    }
                                    else
                                    {
                                        //Créer un rapport en erreur
                                        listeRapportKO.Add(CreerRapportErreur(ligneEnteteSituationBrutes.Libelle, nomFichierTheoriqueBalance, codeDossier, brExtract));
                                    }
                                }
                            }
                            else
                            {
                                //Créer un rapport en erreur
                                listeRapportKO.Add(CreerRapportErreur(String.Empty, nomFichierSituation, codeDossier, brVerifDate));
                                // With an inline header there are no further headers to try, so a
                                // date error ends the file.
                                if (brEntete.Value == -1)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            //Créer un rapport en erreur
                            listeRapportKO.Add(CreerRapportErreur(String.Empty, nomFichierSituation, codeDossier, brEntete));
                            // A bad line before any situation was found stops the file. After at
                            // least one success the line is reported and scanning goes on with the
                            // next lines.
                            if (!br.Value.HasElement())
                            {
                                break;
                            }
                        }
                    }
                    
                    // numeroLigne counts every line, empty ones included, so that it stays aligned
                    // with lignesFichierImportation when the header is blanked.
                    numeroLigne++;
                }                
            }
            return br;
        }

        /// <summary>
        /// Permet d'extraire les données de toutes les lignes de balance du fichier demandé.
        /// </summary>
        /// <param name="nomFichierTheoriquebalance">Nom du fichier de balance candidat à l'import</param>
        /// <param name="listeNomFichierAImporter">Liste des fichiers à importer</param>
        /// <returns>Business Result avec la liste de l'extraction en cas de succès, ou Business Result contenant la liste de messages en cas d'erreur</returns>
        private static BusinessResult<List<LigneImportBalance>> ExtractionListeBalanceBruteAPartirFichier(String nomFichierTheoriquebalance, List<String> listeNomFichierAImporter)
        {
            BusinessResult<List<LigneImportBalance>> br = new BusinessResult<List<LigneImportBalance>>();
            br.Value = new List<LigneImportBalance>();
            BusinessResult<String[]> brObtientTableauBalance = ObtientTableauLigneCSVBalance(nomFichierTheoriquebalance, listeNomFichierAImporter);
            br.Merge(brObtientTableauBalance);
            if (brObtientTableauBalance.IsSuccess)
            {
                BusinessResult<List<LigneImportBalance>> brExtract = ExtractionListeBalanceBruteAPartirLignesCSV(brObtientTableauBalance.Value);
                br.Merge(brExtract);
                // Value stays an empty list when the companion file is missing or unreadable.
                if (brExtract.IsSuccess && brExtract.Value != null)
                {
                    br.Value.AddRange(brExtract.Value);
                }
            }
            return br;
        }

        /// <summary>
        /// Permet d'extraire les lignes de balance à partir des lignes CSV, en cumulant les lignes d'un même compte.
        /// </summary>
        /// <param name="lignesBrutesBalance">Lignes CSV contenant les données de balance</param>
        /// <returns>Business Result avec la liste de l'extraction en cas de succès, ou Business Result contenant la liste de messages en cas d'erreur</returns>
        private static BusinessResult<List<LigneImportBalance>> ExtractionListeBalanceBruteAPartirLignesCSV(String[] lignesBrutesBalance)
        {
            BusinessResult<List<LigneImportBalance>> br = new BusinessResult<List<LigneImportBalance>>();
            br.Value = new List<LigneImportBalance>();
            foreach (String ligneBrute in lignesBrutesBalance)
            {
                BusinessResult<LigneImportBalance> brLigneBalance = ExtractionBalanceBruteAPartirLigneCSV(ligneBrute);
                br.Merge(brLigneBalance);
                // The first bad line stops the extraction. Lines parsed before it stay in Value,
                // but the result carries the error.
                if (!brLigneBalance.IsSuccess)
                {
                    break;
                }

                if (brLigneBalance.Value != null)
                {
                    //Cumul des montants et quantités si le compte est déjà présent
                    LigneImportBalance balanceExistante = br.Value.Find(bal => String.Equals(bal.CodeCompte, brLigneBalance.Value.CodeCompte));
                    if (balanceExistante == null)
                    {
                        br.Value.Add(brLigneBalance.Value);
                    }
                    else
                    {
                        balanceExistante.MontantDebit = balanceExistante.MontantDebit + brLigneBalance.Value.MontantDebit;
                        balanceExistante.MontantCredit = balanceExistante.MontantCredit + brLigneBalance.Value.MontantCredit;
                        balanceExistante.Quantite1 = balanceExistante.Quantite1 + brLigneBalance.Value.Quantite1;
                        balanceExistante.Quantite2 = balanceExistante.Quantite2 + brLigneBalance.Value.Quantite2;
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Permet de récupérer les lignes d'un fichier quand il est sélectionné et donc à importer.
        /// </summary>
        /// <param name="nomFichierTheoriqueBalance">Nom théorique depuis le nom de la situation renseigné dans l'entête de correspondance au fichier à vérifier</param>
        /// <param name="listeNomFichierAImporter">Liste des fichiers à importer</param>
        /// <returns>Business Result contenant les lignes du fichier demandé</returns>
        private static BusinessResult<String[]> ObtientTableauLigneCSVBalance(String nomFichierTheoriqueBalance, List<String> listeNomFichierAImporter)
        {
            BusinessResult<String[]> br = new BusinessResult<String[]>();
            // The companion file must be part of the user's selection. The match is ordinal and
            // case-sensitive, so it must be spelt exactly as the name built by
            // ObtientNomTheoriqueFichierBalance.
            if (! listeNomFichierAImporter.Exists(f=>String.Equals(f,nomFichierTheoriqueBalance)))  
            {
                br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.FichierBalanceAbsentListeFichiers", nomFichierTheoriqueBalance);
            }

            if (br.IsSuccess)
            {
                if (!File.Exists(nomFichierTheoriqueBalance))
                {
                    br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.NomFichierImportInexistant",
                        nomFichierTheoriqueBalance);
                }
                if (br.IsSuccess)
                {
                    // The whole file is loaded at once. Empty lines in it are skipped by the line
                    // parser.
                    br.Value = File.ReadAllLines(nomFichierTheoriqueBalance, Encoding.Default);
                }
            }
            return br;
        }

        /// <summary>
        /// Permet de convertir une chaîne de caractères en Decimal.
        /// </summary>
        /// <param name="chaineRepresentantDecimal">Chaîne pouvant représenter un decimal</param>
        /// <param name="chaineGlobale">Chaîne complète pour affichage en message d'erreur</param>
        /// <param name="chaineRessourceMsgErreurNombreIncorrect">Chaîne de ressource à utiliser en cas d'erreur</param>
        /// <returns>Business Result sur l'extraction avec donnée Decimal qui sera celle extraite ou Decimal.Zero si aucune valeur à extraire</returns>
        private static BusinessResult<Decimal> ExtractionDecimal(String chaineRepresentantDecimal, String chaineGlobale, String chaineRessourceMsgErreurNombreIncorrect)
        {
            BusinessResult<Decimal> result = new BusinessResult<decimal>();
            chaineRepresentantDecimal = chaineRepresentantDecimal.Trim();
            // A blank cell counts as zero, not as an error. Callers also skip blank cells, so the
            // field keeps its default value.
            if (StringHelper.IsNullOrEmpty(chaineRepresentantDecimal))
            {
                result.Value = Decimal.Zero;
            }
            else
            {
                Decimal temp;
                // Numbers are parsed with the invariant culture: "." is the decimal mark and "," a
                // group separator. NumberStyles.Any also accepts a sign, exponent, parentheses and
                // spaces. Example: "1234.50" gives 1234.50.
                if (Decimal.TryParse(chaineRepresentantDecimal, NumberStyles.Any, CultureInfo.InvariantCulture, out temp))
                {
                    result.Value = temp;
                }
                else
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, chaineRessourceMsgErreurNombreIncorrect, chaineRepresentantDecimal, chaineGlobale);
                }
            }
            return result;
        }

        /// <summary>
        /// Permet de convertir une chaîne de caractères en DateTime.
        /// </summary>
        /// <param name="cultureImportSituation">Culture a utiliser pour la convertion de date</param>
        /// <param name="chaineRepresentantDateTime">Chaîne pouvant représenter une date</param>
        /// <param name="chaineGlobale">Chaîne complète pour affichage en message d'erreur</param>
        /// <param name="chaineRessourceMsgErreurDateIncorrecte">Chaîne de ressource à utiliser en cas d'erreur</param>
        /// <returns>Business Result sur l'extraction avec donnée DateTime qui sera celle extraite ou DateTime.MinValue si aucune valeur à extraire</returns>
        private static BusinessResult<DateTime> ExtractionDateTime(CultureInfo cultureImportSituation, String chaineRepresentantDateTime, String chaineGlobale, String chaineRessourceMsgErreurDateIncorrecte)
        {
            BusinessResult<DateTime> result = new BusinessResult<DateTime>();
            String valeurATraiter = chaineRepresentantDateTime.Trim();
            // Unlike the amounts, a blank date is a mandatory-data error.
            if (StringHelper.IsNullOrEmpty(valeurATraiter))
            {                
                result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneEnteteSituationDateVide", chaineGlobale);
            }
            else
            {
                DateTime temp;
                if (DateTime.TryParse(valeurATraiter, cultureImportSituation, DateTimeStyles.None, out temp))
                {
                    result.Value = temp;
                }
                else
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, chaineRessourceMsgErreurDateIncorrecte, chaineRepresentantDateTime, chaineGlobale);
                }
                
            }
            return result;
        }

        /// <summary>
        /// Permet de créer un rapport en erreur à partir du business result.
        /// </summary>
        /// <param name="libelleSituation">Nom de la situation à ajouter dans le rapport</param>
        /// <param name="nomFichier">Nom du fichier à ajouter dans le rapport</param>
        /// <param name="codeDossier">Code du dossier à ajouter dans le rapport</param>
        /// <param name="br">BusinessResult en erreur pour alimenter le rapport en corrélation</param>
        /// <returns>Rapport de traitement de batch</returns>
        private static TreatmentReport CreerRapportErreur(String libelleSituation, String nomFichier, String codeDossier, BusinessResult br)
        {
            TreatmentReport report = new TreatmentReport();
            report.Id = Guid.NewGuid();
            // The start date is the local time at which the report is created.
            report.StartDate = DateTime.Now;
            // The version recorded is the version of this rules assembly.
            report.VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            
            RapportTraitementHelper.ModifierEtat(report, TreatmentState.Error);
            RapportTraitementHelper.CompleterCommentaireRapport(report, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.MessageRapportFichierX",nomFichier),true);
            
            if (StringHelper.IsNullOrEmpty(libelleSituation))
            {
                RapportTraitementHelper.CompleterCommentaireRapport(report, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.MessageRapportDossier", codeDossier), true);
            }
            else
            {
                RapportTraitementHelper.CompleterCommentaireRapport(report, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.MessageRapportLibelleSituation", libelleSituation, codeDossier), true);
            }
                        
            // Copies the messages of the failed result into the report.
            RapportTraitementHelper.AjouterErreur(report, br);
            return report;
        }

        /// <summary>
        /// Permet de créer un rapport en succès.
        /// </summary>
        /// <param name="libelleSituation">Nom de la situation à ajouter dans le rapport</param>
        /// <param name="nomFichier">Nom du fichier à ajouter dans le rapport</param>
        /// <param name="codeDossier">Code du dossier à ajouter dans le rapport</param>
        /// <returns>Rapport de traitement de batch</returns>
        private static TreatmentReport CreerRapport(String libelleSituation, String nomFichier, String codeDossier)
        {
            TreatmentReport report = new TreatmentReport();
            report.Id = Guid.NewGuid();
            report.StartDate = DateTime.Now;
            report.VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // Success reports are left in progress, while error reports are set to Error straight
            // away.
            RapportTraitementHelper.ModifierEtat(report, TreatmentState.InProgress);
            RapportTraitementHelper.CompleterCommentaireRapport(report, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.MessageRapportFichierX", nomFichier), true);
            RapportTraitementHelper.CompleterCommentaireRapport(report, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.MessageRapportLibelleSituation", libelleSituation, codeDossier), true);

            return report;
        }

        /// <summary>
        /// Permet de "reformater" le libellé d'un compte en tronquant si besoin
        /// </summary>
        /// <param name="libelle">Libellé de compte à traiter et donc à reformater si besoin</param>
        /// <returns>Libellé de compte avec un format correct</returns>
        private static String FormaterLibelleCompte(String libelle)
        {
            if(libelle.Length > TailleMaxLibelleCompteBalance)
            {
                return libelle.Substring(0,TailleMaxLibelleCompteBalance);
            }
            return libelle;
        }

        /// <summary>
        /// Permet de lister les fichiers ayant une ligne entête de situation. 
        /// </summary>
        /// <param name="listeFichierAImporter">Liste des fichiers à importer</param>
        /// <returns>Liste des fichiers avec l'entête de situation</returns>
        private static List<String> ListerFichierEnteteSituation(List<String> listeFichierAImporter)
        {
            List<String> result = new List<String>();
            int index = -1;
            int fin = -1;
            foreach (String fichier in listeFichierAImporter)
            {
                // The position of the last "-" is used because the folder or file code may itself
                // contain dashes.
                index = fichier.LastIndexOf("-", StringComparison.Ordinal);
                if( index == -1)
                {
                    result.Add(fichier);
                }
                else
                {
                    fin = fichier.LastIndexOf(".", StringComparison.Ordinal);
                    Int32 tempInt = 0;
                    // A name whose part after the last "-" is an integer is a numbered companion
                    // balance file, not a header file, so it is left out. Example: "D01-2.SIT" is
                    // excluded, while "D01-A.SIT" and "D01.SIT" are kept.
                    if (!Int32.TryParse(fichier.Substring(index+1,fin-index-1),out tempInt))
                    {
                        result.Add(fichier);
                    }
                }
                
            }
            return result;
        }

        ///<summary>
        /// Permet de créer le nom théorique d'un fichier servant de balance.
        /// </summary>
        /// <param name="nomFichierSituation">Nom du fichier de situation</param>
        /// <param name="numeroFichier">Numéro du fichier de balance a déterminer</param>
        /// <returns>Nom Fichier de balance théorique, sans présumer de son existence</returns>
        private static String ObtientNomTheoriqueFichierBalance(String nomFichierSituation, int numeroFichier)
        {
            String pn = Path.GetDirectoryName(nomFichierSituation);
            String fnwe = Path.GetFileNameWithoutExtension(nomFichierSituation);
            String ext = Path.GetExtension(nomFichierSituation);

            // The number is written with the invariant culture, and the folder and extension are
            // kept from the header file.
            return String.Format(CultureInfo.InvariantCulture, "{0}-{1}{2}", Path.Combine(pn, fnwe), numeroFichier.ToString(CultureInfo.InvariantCulture), ext);
        }

        ///<summary>
        /// Permet de vérifier les dates de début et de fin.
        /// </summary>
        /// <param name="dateDebutATester">Date de début de situation à tester</param>
        /// <param name="dateFinATester">Date de fin de situation à tester</param>
        /// <param name="listeExercice">Liste des exercices possibles pour les dates</param>
        /// <param name="ligneSituation">Ligne de situation pour afficher dans le message en cas d'erreur</param>
        /// <returns>Business Result vide en cas de succès ou avec message en cas d'erreur</returns>
        private static BusinessResult VerifierDatesSituation(DateTime dateDebutATester, DateTime dateFinATester, List<Exercice> listeExercice, String ligneSituation)
        {
            BusinessResult br = new BusinessResult();
            // The exercise is chosen by an exact match of its start date with the situation start,
            // compared on the date part only. Example: a situation starting 01/01/2024 needs an
            // exercise starting 01/01/2024.
            Exercice unExercice = listeExercice.Find(exo => DateHelper.IsEqualTo(exo.DtDeb, dateDebutATester, DateComparisonType.DateOnly));
            if(unExercice == null)
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte,"ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.DateDebutSituationIncorrecte", dateDebutATester, ligneSituation);
            }
            else if (!(DateHelper.IsGreaterThanOrEqualTo(dateFinATester, unExercice.DtDeb, DateComparisonType.DateOnly) && DateHelper.IsLessThanOrEqualTo(dateFinATester, unExercice.DtFin, DateComparisonType.DateOnly)))
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte,"ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.DateFinSituationIncorrecte", dateFinATester, unExercice.DtDeb, unExercice.DtFin, ligneSituation);
            }

            return br;
        }

        /// <summary>
        /// Permet de vérifier le numéro de fichier de situation.
        /// </summary>
        /// <param name="indicateurNumeroFichier">Indicateur de numéro de fichier dans l'entête de situation</param>
        /// <param name="ligneEnteteSituation">Ligne de situation pour affichage en cas d'erreur</param>
        /// <returns>Business Result contenant le numéro de fichier ou -1 pour les balances incluses, en cas de succès ou BusinessResult avec message d'erreur</returns>
        private static BusinessResult<int> VerifierNumeroFichier(String indicateurNumeroFichier, String ligneEnteteSituation)
        {
            BusinessResult<int> br = new BusinessResult<int>();
            // -2 means "no valid number" and -1 means inline balances. Any parsed integer,
            // including negative ones, replaces the value.
            br.Value = -2;
            int temp;
            if (Int32.TryParse(indicateurNumeroFichier, out temp))
            {
                br.Value = temp;
            }
            else if (String.Equals(indicateurNumeroFichier, "I", StringComparison.OrdinalIgnoreCase) || String.Equals(indicateurNumeroFichier, "INCLUS", StringComparison.OrdinalIgnoreCase))
            {
                br.Value = -1;
            }
            else
            {
                br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneEnteteSituationIncorrecteNumeroFichier", ligneEnteteSituation);
            }
            return br;
        }

        /// <summary>
        /// Permet de vérifier et récupérer la donnée reperée dans la situation pour le flag état ouvert/fermé.
        /// </summary>
        /// <param name="tableauDonneesEntete">Les cellules de la ligne situation</param>
        /// <param name="estPresentIndicateur">Paramètre de retour indiquant si le flag 1/0 est présent</param>
        /// <param name="ligneEnteteSituation">Ligne d'entête de situation pour affichage en cas d'erreur</param>
        /// <returns>BusinessResult avec le flag à vrai ou faux en cas de succès, un message en cas d'erreur</returns>
        private static BusinessResult<bool> VerifierIndicateurSituationOuverte(String[] tableauDonneesEntete, String ligneEnteteSituation, out bool estPresentIndicateur)
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            estPresentIndicateur = VerifierPresenceIndicateurSituationOuverte(tableauDonneesEntete);
            if (!estPresentIndicateur)
            {
                // Without a flag the situation is treated as closed.
                br.Value = false;
            }
            else
            {
                int temp;
                // When present, the flag must be exactly 0 or 1. 1 means the situation is open.
                if(!Int32.TryParse(tableauDonneesEntete[tableauDonneesEntete.Length-1],out temp) || (temp != 1 && temp != 0))
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte,"ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LigneEnteteSituationIncorrecteIndicateurOuverte", ligneEnteteSituation);
                }
                else
                {
                    br.Value = (temp == 1);
                }
            }
            return br;
        }

        ///<summary>
        ///Permet de vérifier la présence d'un indiquateur de clôture sur la situation en cours.
        /// </summary>
        /// <param name="tableauDonneesEntete">Les cellules de la ligne situation</param>
        /// <returns>True si l'indicateur est présent, False sinon</returns>
        private static bool VerifierPresenceIndicateurSituationOuverte(String[] tableauDonneesEntete)
        {
            // The flag is taken as present when the next-to-last cell holds no "/", meaning that
            // cell is the file number and not the end date. The caller checks for at least 4 cells
            // first, so index Length - 2 is always valid here.
            return !tableauDonneesEntete[tableauDonneesEntete.Length - 2].Contains("/");
        }
        #endregion

    }
}

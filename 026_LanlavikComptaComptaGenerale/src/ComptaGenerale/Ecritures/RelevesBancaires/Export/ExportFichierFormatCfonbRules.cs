/*
 * Builds a CFONB bank statement file from statements ("relevés"). Each statement whose account is
 * found in the dictionary produces one 01 line for the opening balance, then for each operation
 * one 04 line and one 05 line per extra label, then one 07 line for the closing balance. Amounts
 * are written with no decimal separator; their last digit is replaced by a letter or brace that
 * also carries the sign, and the result is left-padded with zeros to 14 characters. The whole text
 * is built in memory and appended to the file in a single write. The class also builds the file
 * name and checks that each statement's opening balance matches the previous statement's closing
 * balance.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Export
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Compta.Common;
    using Lanlavik.Data;

    /// <summary>
    /// Holds no fields; every member is static, so calls share no state and can be made in any
    /// order.
    /// </summary>
    public static class ExportFichierFormatCfonbRules
    {
        /// <summary>
        /// Crée le nom du fichier remonté
        /// </summary>
        /// <param name="codeDossier">Code du dossier</param>
        /// <returns>nom du fichier</returns>
        public static string CreerNomFichier(string codeDossier)
        {
            // The timestamp is the day, month, two-digit year, an underscore, then hour (24-hour)
            // and minute, taken from the local clock at the time of the call.
            string heureFichier = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:ddMMyy_HHmm}", DateTime.Now);
            // A null codeDossier formats as empty text, so the name then starts with the dash.
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}-{1}.RIB", codeDossier, heureFichier);
        }

        /// <summary>
        /// Remplie la ligne 01
        /// </summary>
        /// <param name="compteBancaire">Compte bancaire</param>
        /// <param name="dateAncienSolde">DAte de l'ancien solde</param>
        /// <param name="ancienSoldeCredit">Ancien solde créditeur</param>
        /// <param name="ancienSoldeDebit">Ancien solde débiteur</param>
        /// <param name="nbDecimal">Nombre de décimales</param>
        /// <param name="codeDevise">Code de la Devise</param>
        /// <returns>Code de la ligne</returns>
        public static string ConstruireLigne01(CompteBancaire compteBancaire, DateTime? dateAncienSolde, decimal? ancienSoldeCredit, decimal? ancienSoldeDebit, int nbDecimal, string codeDevise)
        {
            // Record 01 carries the opening balance: "01", bank code, four zeros, counter code,
            // 3-character currency, decimal count, a space, account number, two spaces,
            // 6-character date, 50 spaces, 14-character amount, 16 spaces.
            StringBuilder ligne = new StringBuilder();
            //Code enr
            ligne.Append("01");
            //Code ET
            ligne.Append(compteBancaire.CodeBanque);
            // Four literal zeros separate the bank code from the counter code; records 04 and 05
            // do the same.
            ligne.Append('0', 4);
            //code guichet
            ligne.Append(compteBancaire.CodeGuichet);

            // Always writes exactly 3 characters, so the following fields keep their positions
            // whatever currency code is passed.
            AjouterCodeDevise(ligne, codeDevise);

            //Nbre de decimales
            ligne.Append(nbDecimal.ToString(System.Globalization.CultureInfo.CurrentCulture));
            // A single space follows the decimal count here and in record 05, where record 04
            // writes a '0'.
            ligne.Append(" ");
            //Num cpte bancaire
            ligne.Append(compteBancaire.NumeroCompte);
            ligne.Append("  ");
            // Writes the date as ddMMyy, or six spaces when no opening balance date is set.
            AjouterDateSolde(ligne, dateAncienSolde);
            //50 espaces
            ligne.Append(' ', 50);

            // With no balance on either side, the amount zone is fourteen zeros; record 04 writes
            // spaces in the same case.
            if ((ancienSoldeCredit == null) && (ancienSoldeDebit == null))
            {
                ligne.Append('0', 14);
            }
            else
            {
                decimal montant;
                int signe;
                // When both sides are set, the credit wins because only a null credit selects the
                // debit. A debit is encoded with sign 1 and a credit with sign -1.
                if (ancienSoldeCredit == null)
                {
                    montant = ancienSoldeDebit.Value;
                    signe = 1;
                }
                else
                {
                    montant = ancienSoldeCredit.Value;
                    signe = -1;
                }
                // Worked example: a debit of 123,45 with 2 decimals gives "12345". The sign
                // encoding turns the final '5' into 'E', and padding then gives "0000000001234E".
                string montantConverti = ExportFichierFormatCfonbRules.ConvertirDecimalEnChaineSansVirgule(montant, nbDecimal);
                string chaineEbcdic = ExportFichierFormatCfonbRules.ConvertirChaineEnEBCDIC(montantConverti, signe);
                ligne.Append(chaineEbcdic);
            }
            //16 espaces
            ligne.Append(' ', 16);

            return ligne.ToString();
        }

        /// <summary>
        /// Remplie la ligne 04
        /// </summary>
        /// <param name="codeDevise">Code de la Devise</param>
        /// <param name="codeTypeOperation">Code du type d'opération</param>
        /// <param name="dateOperation">Date de l'opération</param>
        /// <param name="dateValeur">Date de valeur</param>
        /// <param name="mouvement">Mouvement de releve</param>
        /// <param name="montantCredit">Montant crédit</param>
        /// <param name="montantDebit">Montant debit</param>
        /// <param name="nbDecimal">Nombre de décimales</param>
        /// <param name="compteBancaire">Compte bancaire</param>
        /// <returns>Code de la ligne</returns>
        public static string ConstruireLigne04(string codeDevise, string codeTypeOperation, DateTime dateOperation, DateTime? dateValeur, MouvementReleve mouvement,
            decimal? montantCredit, decimal? montantDebit, int nbDecimal, CompteBancaire compteBancaire)
        {
            // Record 04 describes one operation and has the same header as record 01, except that
            // the decimal count is followed by '0'. Next come a 2-character operation type, the
            // operation date, "00", the value date, the label and reference of the movement, "00",
            // the amount and 16 spaces.
            StringBuilder ligne = new StringBuilder();
            //Code Enr
            ligne.Append("04");
            //Code ET
            ligne.Append(compteBancaire.CodeBanque);
            ligne.Append('0', 4);
            //Code Guichet
            ligne.Append(compteBancaire.CodeGuichet);

            AjouterCodeDevise(ligne, codeDevise);

            //Nbre de decimales
            ligne.Append(nbDecimal.ToString(System.Globalization.CultureInfo.CurrentCulture));
            ligne.Append('0', 1);
            //Num compte bancaire
            ligne.Append(compteBancaire.NumeroCompte);

            // The operation type is padded with spaces or truncated to exactly 2 characters, and a
            // null type gives two spaces.
            if (codeTypeOperation != null)
            {
                if (codeTypeOperation.Length <= 2)
                {
                    int tailleCodeOperation = 2 - codeTypeOperation.Length;
                    ligne.Append(codeTypeOperation);
                    ligne.Append(' ', tailleCodeOperation);
                }
                else
                {
                    ligne.Append(codeTypeOperation.Substring(0, 2));
                }
            }
            else //codeOperation = null --> V vide
            {
                ligne.Append(' ', 2);
            }

            ligne.Append(ExportFichierFormatCfonbRules.ConvertirDateEnChaineCaracteres(dateOperation));
            // Two literal zeros sit between the operation date and the value date.
            ligne.Append('0', 2);

            // A missing value date keeps its six positions as spaces.
            if (dateValeur == null)
            {
                ligne.Append(' ', 6);
            }
            else
            {
                ligne.Append(ExportFichierFormatCfonbRules.ConvertirDateEnChaineCaracteres(dateValeur.Value));
            }

            // When mouvement is null, the label, the two spaces and the reference are all omitted,
            // which shortens the line. AjouterLigne04 never passes null because
            // ObtenirPremierMouvement supplies an empty movement instead.
            if (mouvement != null)
            {
                // A null label is written as spaces over the label width, so the following fields
                // keep their positions.
                if (mouvement.Libelle != null)
                {
                    if (mouvement.Libelle.Length <= ReleveBancaireRules.TailleLibelleMouvementReleve)
                    {
                        int tailleLibelle = ReleveBancaireRules.TailleLibelleMouvementReleve - mouvement.Libelle.Length;
                        ligne.Append(mouvement.Libelle);
                        ligne.Append(' ', tailleLibelle);
                    }
                    else
                    {//on tronque si le libellé ou la ref depasse la taille maxi
                        ligne.Append(mouvement.Libelle.Substring(0, ReleveBancaireRules.TailleLibelleMouvementReleve));
                    }
                }
                else
                {
                    ligne.Append(' ', ReleveBancaireRules.TailleLibelleMouvementReleve);
                }

                ligne.Append(' ', 2);

                // The reference is right-aligned in 7 characters, so "123" becomes four spaces
                // then "123". A null reference, or one longer than 7, is replaced by 7 spaces
                // rather than truncated.
                if (mouvement.Numero != null && mouvement.Numero.Length <= 7)
                {
                    int tailleRef = 7 - mouvement.Numero.Length;
                    ligne.Append(' ', tailleRef);
                    ligne.Append(mouvement.Numero);
                }
                else
                {
                    ligne.Append(' ', 7);
                }
            }

            // Two literal zeros precede the amount zone.
            ligne.Append('0', 2);

            // Without an amount the 14 positions are spaces, unlike records 01 and 07, which write
            // zeros.
            if ((montantCredit == null) && (montantDebit == null))
            {
                ligne.Append(' ', 14);
            }
            else
            {
                // Same choice and encoding as in record 01: credit first with sign -1, otherwise
                // debit with sign 1.
                decimal montant;
                int signe;
                if (montantCredit == null)
                {
                    montant = montantDebit.Value;
                    signe = 1;
                }
                else
                {
                    montant = montantCredit.Value;
                    signe = -1;
                }
                string montantConverti = ExportFichierFormatCfonbRules.ConvertirDecimalEnChaineSansVirgule(montant, nbDecimal);
                string chaineEbcdic = ExportFichierFormatCfonbRules.ConvertirChaineEnEBCDIC(montantConverti, signe);
                ligne.Append(chaineEbcdic);
            }

            ligne.Append(' ', 16);

            return ligne.ToString();
        }

        /// <summary>
        /// Remplie la ligne 05
        /// </summary>
        /// <param name="libelle">Libellé de l'opération</param>
        /// <param name="qualifiantLibelle">Qualifiant de libellé</param>
        /// <param name="compteBancaire">Compte bancaire</param>
        /// <param name="codeDevise">Code de la Devise</param>
        /// <param name="dateOperation">Date de l'opération</param>
        /// <param name="nbDecimal">Nombre de décimales</param>
        /// <returns>Code de la ligne</returns>
        public static string ConstruireLigne05(string libelle, string qualifiantLibelle, CompteBancaire compteBancaire, string codeDevise, DateTime dateOperation, int nbDecimal)
        {
            // Record 05 holds one extra label line for an operation. It has the common header,
            // "00", the operation date, five spaces, a 3-character qualifier, a 70-character label
            // and two trailing spaces.
            StringBuilder ligne = new StringBuilder();
            //Code enr
            ligne.Append("05");
            //Code ET
            ligne.Append(compteBancaire.CodeBanque);
            ligne.Append('0', 4);
            //Code guichet
            ligne.Append(compteBancaire.CodeGuichet);

            AjouterCodeDevise(ligne, codeDevise);

            //Nb de décimales
            ligne.Append(nbDecimal.ToString(System.Globalization.CultureInfo.CurrentCulture));
            ligne.Append(' ', 1);
            //Num cpte bancaire
            ligne.Append(compteBancaire.NumeroCompte);
            ligne.Append("00");
            ligne.Append(ExportFichierFormatCfonbRules.ConvertirDateEnChaineCaracteres(dateOperation));
            ligne.Append(' ', 5);

            // The qualifier is padded or truncated to exactly 3 characters, and a null qualifier
            // gives three spaces.
            if (qualifiantLibelle != null)
            {
                if (qualifiantLibelle.Length <= 3)
                {
                    int tailleQualifiant = 3 - qualifiantLibelle.Length;
                    ligne.Append(qualifiantLibelle);
                    ligne.Append(' ', tailleQualifiant);
                }
                else
                {
                    ligne.Append(qualifiantLibelle.Substring(0, 3));
                }
            }
            else
            {
                ligne.Append(' ', 3);
            }

            // The label is padded or truncated to 70 characters. A null label writes nothing at
            // all, so the two trailing spaces follow the qualifier directly.
            if (libelle != null)
            {
                if (libelle.Length <= 70)
                {
                    int tailleLibelle = 70 - libelle.Length;
                    ligne.Append(libelle);
                    ligne.Append(' ', tailleLibelle);
                }
                else
                {
                    ligne.Append(libelle.Substring(0, 70));
                }
            }

            ligne.Append(' ', 2);

            return ligne.ToString();
        }

        /// <summary>
        /// Remplie la ligne 07
        /// </summary>
        /// <param name="dateNouveauSolde">Date du nouveau solde</param>
        /// <param name="nouveauSoldeDebit">Nouveau solde débit</param>
        /// <param name="nouveauSoldeCredit">Nouveau solde crédit</param>
        /// <param name="nbDecimal">Nombre de décimales</param>
        /// <param name="compteBancaire">Compte bancaire</param>
        /// <param name="codeDevise">Code de la Devise</param>
        /// <returns>Code de la ligne</returns>
        public static string ConstruireLigne07(DateTime? dateNouveauSolde, decimal? nouveauSoldeDebit, decimal? nouveauSoldeCredit, int nbDecimal, CompteBancaire compteBancaire, string codeDevise)
        {
            // Record 07 mirrors record 01 for the closing balance, with the same field order and
            // amount handling.
            StringBuilder ligne = new StringBuilder();
            //Code enr
            ligne.Append("07");
            //Code ET
            ligne.Append(compteBancaire.CodeBanque);
            // Four spaces separate the bank code from the counter code in this record, where
            // records 01, 04 and 05 write four zeros.
            ligne.Append(' ', 4);
            //Code guichet
            ligne.Append(compteBancaire.CodeGuichet);

            AjouterCodeDevise(ligne, codeDevise);

            //Nb de décimales
            ligne.Append(nbDecimal);
            ligne.Append(' ', 1);
            //Num cpte bancaire
            ligne.Append(compteBancaire.NumeroCompte);
            ligne.Append(' ', 2);
            AjouterDateSolde(ligne, dateNouveauSolde);
            //50 espaces
            ligne.Append(' ', 50);

            // With neither a closing credit nor a closing debit, the amount zone is fourteen
            // zeros, as in record 01.
            if ((nouveauSoldeCredit == null) && (nouveauSoldeDebit == null))
            {
                ligne.Append('0', 14);
            }
            else
            {
                decimal montant;
                int signe;
                // A set credit takes precedence over the debit. The sign is -1 for a credit and 1
                // for a debit.
                if (nouveauSoldeCredit == null)
                {
                    montant = nouveauSoldeDebit.Value;
                    signe = 1;
                }
                else
                {
                    montant = nouveauSoldeCredit.Value;
                    signe = -1;
                }
                string montantConverti = ExportFichierFormatCfonbRules.ConvertirDecimalEnChaineSansVirgule(montant, nbDecimal);
                string chaineEbcdic = ExportFichierFormatCfonbRules.ConvertirChaineEnEBCDIC(montantConverti, signe);
                ligne.Append(chaineEbcdic);
            }
            //16 espaces
            ligne.Append(' ', 16);

            return ligne.ToString();
        }

        /// <summary>
        /// Shared by records 01 and 07, so both balance dates take the same 6-character form or six
        /// spaces.
        /// </summary>
        private static void AjouterDateSolde(StringBuilder ligne, DateTime? dateSolde)
        {
            if (dateSolde != null)
            {
                ligne.Append(ExportFichierFormatCfonbRules.ConvertirDateEnChaineCaracteres(dateSolde.Value));
            }
            else
            {
                ligne.Append(' ', 6);
            }
        }

        /// <summary>
        /// Pads on the right or truncates to exactly 3 characters, so "EU" becomes "EU " and a null
        /// code becomes three spaces. Records 01, 04, 05 and 07 all rely on this fixed width.
        /// </summary>
        private static void AjouterCodeDevise(StringBuilder ligne, string codeDevise)
        {
            if (codeDevise != null)
            {
                if (codeDevise.Length <= 3)
                {
                    int tailleCodeDevise = 3 - codeDevise.Length;
                    ligne.Append(codeDevise);
                    ligne.Append(' ', tailleCodeDevise);
                }
                else
                {
                    ligne.Append(codeDevise.Substring(0, 3));
                }
            }
            else
            {
                ligne.Append(' ', 3);
            }
        }

        /// <summary>
        /// Convertit le decimal du montant en chaine sans virgule
        /// </summary>
        /// <param name="montant">Montant à converti</param>
        /// <param name="nbDecimal">Nombre de décimales</param>
        /// <returns>Le montant convertit en chaine</returns>
        public static string ConvertirDecimalEnChaineSansVirgule(decimal montant, int nbDecimal)
        {
            // The amount is printed with the current culture, so the decimal separator depends on
            // the machine's settings.
            string montantEnFormatInvariant = montant.ToString(System.Globalization.CultureInfo.CurrentCulture);
            string partieEntiere = string.Empty;
            string partieDecimal = string.Empty;
            // Decimals are trimmed only when CouperEnDeux reports a split on ','. Text with no
            // comma, such as a whole amount like "100" or a separator other than a comma, is
            // returned unchanged, so it carries no added decimal digits.
            if (montantEnFormatInvariant.CouperEnDeux(',', ref partieEntiere, ref partieDecimal))
            {
                // Keeps exactly nbDecimal digits, truncating without rounding and padding with
                // zeros when the amount carries fewer decimals than nbDecimal. Example: 123,4500
                // with 2 gives "12345".
                partieDecimal = partieDecimal.PadRight(nbDecimal, '0').Substring(0, nbDecimal);
                // The integer and decimal parts are joined with no separator, giving the digit
                // string that the sign encoding expects.
                montantEnFormatInvariant = partieEntiere + partieDecimal;
            }
            return montantEnFormatInvariant;
        }

        /// <summary>
        /// Convertit en des chaines le soldes (crédit ou débit ) pour l'écrire en EBCDIC
        /// </summary>
        /// <param name="montant">Montant à convertir</param>
        /// <param name="signe">le signe positive ou négative</param>
        /// <returns>Le montant convertit en EBCDIC</returns>
        public static string ConvertirChaineEnEBCDIC(string montant, int signe)
        {
            // Null or empty text skips both the sign encoding and the padding, and is returned as
            // it came.
            if (!string.IsNullOrEmpty(montant))
            {
                // This is the index of the last character, the only one that receives the sign.
                int tailleMontant = montant.Length - 1;
                char[] chaineAConvertire = montant.ToCharArray();

                if (signe > 0)
                {
                    // Sign 1, used for debits: a final '0' becomes '{'.
                    if (chaineAConvertire[tailleMontant] == '0')
                    {
                        chaineAConvertire[tailleMontant] = '{';
                    }
                    else
                    {
                        // Adding 16 maps the digits '1'–'9' to 'A'–'I', so '5' becomes 'E'.
                        chaineAConvertire[tailleMontant] = (char)(chaineAConvertire[tailleMontant] + 16);
                    }
                }
                else
                {
                    if (chaineAConvertire[tailleMontant] == '0')
                    {
                        // Any sign other than a positive one, here the -1 used for credits, turns
                        // a final '0' into '}'.
                        chaineAConvertire[tailleMontant] = '}';
                    }
                    else
                    {
                        // Adding 25 maps the digits '1'–'9' to 'J'–'R', so '5' becomes 'N'.
                        chaineAConvertire[tailleMontant] = (char)(chaineAConvertire[tailleMontant] + 25);
                    }
                }

                montant = new string(chaineAConvertire);
            }

            // Text shorter than 14 characters is left-padded with zeros up to 14. Text of 14
            // characters or more is returned unpadded, so its line grows longer.
            if (!string.IsNullOrEmpty(montant) && montant.Length < 14)
            {
                int tailleMax = 14 - montant.Length;

                StringBuilder chaine = new StringBuilder();
                chaine.Append('0', tailleMax);
                montant = montant.Insert(0, chaine.ToString());
            }
            return montant;
        }

        /// <summary>
        /// Conversion une date format CFONB
        /// </summary>
        /// <param name="date">Date à convertir</param>
        /// <returns>Chaine de caracteres de la date</returns>
        public static string ConvertirDateEnChaineCaracteres(DateTime date)
        {
            // Always yields six characters, day, month and two-digit year, matching the 6-space
            // fallbacks used for missing dates.
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0:ddMMyy}", date);
        }

        /// <summary>
        /// Writes the whole file content in one call and turns the listed I/O and argument
        /// exceptions into an error on the result. Any other exception still propagates.
        /// </summary>
        private static BusinessResult CreerEtRemplirFichier(string cheminFichier, string texte)
        {
            // CheckPath runs outside the try block, so an exception it throws is not converted
            // into an error.
            string cheminVerifie = Lanlavik.SecurePath.CheckPath(cheminFichier);
            var resultat = new BusinessResult();
            try
            {
                // Appends, so an existing file keeps its earlier content and gets this text at its
                // end. A missing file is created.
                System.IO.File.AppendAllText(cheminVerifie, texte);
            }
            catch (Exception ex) when (ex is System.IO.IOException
                || ex is UnauthorizedAccessException
                || ex is System.Security.SecurityException
                || ex is ArgumentException
                || ex is ArgumentNullException
                || ex is System.IO.DirectoryNotFoundException)
            {
                // The error carries the exception message under the unexpected-error kind, and the
                // returned result then reports a failure.
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
            }
            return resultat;
        }

        /// <summary>
        /// Returns null when IsNullOrEmpty rejects the id or when the dictionary has no entry for
        /// it. The caller treats null as a signal to skip the statement.
        /// </summary>
        private static CompteBancaire DonnerCompteBancairePourReleve(Dictionary<Guid, CompteBancaire> dicoCompte, Guid? compteBancaireId)
        {
            if (!compteBancaireId.IsNullOrEmpty() && dicoCompte.TryGetValue(compteBancaireId.Value, out CompteBancaire cpteBanc))
            {
                return cpteBanc;
            }
            return null;
        }

        /// <summary>
        /// Construit un fichier au format CFONB contenant les relevés
        /// </summary>
        /// <param name="dicoCompte">Dictionnaire compte bancaire</param>
        /// <param name="cheminCompletFichier">Chemin complet du fichier</param>
        /// <param name="listeReleve">Liste de relevé</param>
        /// <param name="deviseParDefaut">Devise par default</param>
        /// <returns>Resultat d'erreur</returns>
        public static BusinessResult<List<ReleveBancaire>> ConstruireFichierCfonb(Dictionary<Guid, CompteBancaire> dicoCompte, string cheminCompletFichier, List<ReleveBancaire> listeReleve, string deviseParDefaut)
        {
            // Statements without a matching account are skipped silently and left out of the
            // returned list, so callers can tell which ones were exported.
            BusinessResult<List<ReleveBancaire>> res = new BusinessResult<List<ReleveBancaire>>();
            StringBuilder texteFichier = new StringBuilder();
            var releveExportes = new List<ReleveBancaire>();
            // Statements are written in list order, and each produces a complete 01…07 block
            // before the next one starts.
            foreach (ReleveBancaire releve in listeReleve)
            {
                CompteBancaire compteBancaire = DonnerCompteBancairePourReleve(dicoCompte, releve.CompteBancaireId);
                if (compteBancaire != null)
                {
                    ConstruireContenuReleveCfonb(texteFichier, releve, compteBancaire, deviseParDefaut);
                    releveExportes.Add(releve);
                }
            }
            // The file is written only once, after all statements are built. It is appended to
            // even when no statement was exported.
            res.Merge(CreerEtRemplirFichier(cheminCompletFichier, texteFichier.ToString()));
            // The value is set only on success; on a write error the caller gets the errors and no
            // list.
            if (res.IsSuccess)
            {
                res.Value = releveExportes;
            }
            return res;
        }

        /// <summary>
        /// The order 01, then 04/05 per operation, then 07 frames each statement. The 01 and 07
        /// records use the statement currency, while each operation resolves its own currency.
        /// </summary>
        private static void ConstruireContenuReleveCfonb(StringBuilder texte, ReleveBancaire releve, CompteBancaire compteBancaire, string deviseParDefaut)
        {
            string devise = ObtenirCodeDevise(releve, deviseParDefaut);
            AjouterLigne01(texte, releve, compteBancaire, devise);
            AjouterLignes04Et05(texte, releve, compteBancaire, deviseParDefaut);
            AjouterLigne07(texte, releve, compteBancaire, devise);
        }

        /// <summary>
        /// Fills record 07 from the statement's closing balance date, amounts and decimal count.
        /// </summary>
        private static void AjouterLigne07(StringBuilder texte, ReleveBancaire releve, CompteBancaire compteBancaire, string codeDevise)
        {
            texte.AppendLine(ExportFichierFormatCfonbRules.ConstruireLigne07(releve.DateNouveauSolde, releve.NouveauSoldeDebit, releve.NouveauSoldeCredit, releve.NbDecimalNouveauSolde, compteBancaire, codeDevise));
        }

        /// <summary>
        /// For each operation, one 04 line is written, followed immediately by that operation's 05
        /// lines. A statement with a null or empty operation list produces only its 01 and 07
        /// lines.
        /// </summary>
        private static void AjouterLignes04Et05(StringBuilder texte, ReleveBancaire releve, CompteBancaire compteBancaire, string deviseParDefaut)
        {
            if (!EnumerableHelper.IsNullOrEmpty(releve.ListeOperation))
            {
                foreach (OperationReleveBancaire operation in releve.ListeOperation)
                {
                    // An operation with a blank currency falls back to the default currency, not
                    // to the statement currency chosen for 01 and 07.
                    string deviseOperation = !string.IsNullOrWhiteSpace(operation.DeviseId) ? operation.DeviseId : deviseParDefaut;
                    AjouterLigne04(texte, operation, compteBancaire, deviseOperation);
                    AjouterLignes05(texte, operation, compteBancaire, deviseOperation);
                }
            }
        }

        /// <summary>
        /// Picks the movement with NoOrdre 1. When none exists, a new empty movement is used so
        /// that record 04 still writes its label and reference zones.
        /// </summary>
        private static MouvementReleve ObtenirPremierMouvement(OperationReleveBancaire operation)
        {
            MouvementReleve mvmReleve = operation.ListeMouvement.FirstOrDefault(x => x.NoOrdre == 1);
            if (mvmReleve == null)
            {
                mvmReleve = new MouvementReleve();
            }
            return mvmReleve;
        }

        /// <summary>
        /// The operation's own amounts and decimal count feed the amount zone. The first movement
        /// supplies the label and reference.
        /// </summary>
        private static void AjouterLigne04(StringBuilder texte, OperationReleveBancaire operation, CompteBancaire compteBancaire, string deviseOperation)
        {
            MouvementReleve premierMouvement = ObtenirPremierMouvement(operation);
            texte.AppendLine(ExportFichierFormatCfonbRules.ConstruireLigne04(deviseOperation, operation.TypeOperationBancaireCode, operation.DateOperation, operation.DateValeur, premierMouvement, operation.MontantCredit, operation.MontantDebit, operation.NbDecimalMontant, compteBancaire));
        }

        /// <summary>
        /// Every label whose Ordre is not 1 becomes a 05 line, in the list's order. The label with
        /// Ordre 1 is never written as a 05 line.
        /// </summary>
        private static void AjouterLignes05(StringBuilder texte, OperationReleveBancaire operation, CompteBancaire compteBancaire, string deviseOperation)
        {
            foreach (LibelleReleveBancaire libelle in operation.ListeLibelle.Where(x => x.Ordre != 1))
            {
                texte.AppendLine(ExportFichierFormatCfonbRules.ConstruireLigne05(libelle.Libelle, libelle.QualifiantLibelleReleveCode, compteBancaire, deviseOperation, operation.DateOperation, operation.NbDecimalMontant));
            }
        }

        /// <summary>
        /// Fills record 01 from the statement's opening balance date, amounts and decimal count.
        /// </summary>
        private static void AjouterLigne01(StringBuilder texte, ReleveBancaire releve, CompteBancaire compteBancaire, string codeDevise)
        {
            texte.AppendLine(ExportFichierFormatCfonbRules.ConstruireLigne01(compteBancaire, releve.DateAncienSolde, releve.AncienSoldeCredit, releve.AncienSoldeDebit, releve.NbDecimalAncienSolde, codeDevise));
        }

        /// <summary>
        /// The statement currency is the first operation's currency. It falls back to the default
        /// when there are no operations or when that currency is blank.
        /// </summary>
        private static string ObtenirCodeDevise(ReleveBancaire releve, string deviseParDefaut)
        {
            string devise = !EnumerableHelper.IsNullOrEmpty(releve.ListeOperation) ? releve.ListeOperation.First().DeviseId : string.Empty;
            if (string.IsNullOrWhiteSpace(devise))
            {
                devise = deviseParDefaut;
            }
            return devise;
        }

        /// <summary>
        /// Vérifie que l'ancien solde et le nouveau soit identique
        /// </summary>
        /// <param name="ancienSolde">Ancien solde</param>
        /// <param name="nouveauSolde">Nouveau solde</param>
        /// <returns>True si les montants sont identiques</returns>
        public static bool ComparerSoldes(decimal? ancienSolde, decimal? nouveauSolde)
        {
            // Lifted equality on nullable decimals: two nulls compare equal, a single null
            // compares unequal, and scale is ignored, so 1,0 equals 1,00.
            return ancienSolde == nouveauSolde;
        }

        /// <summary>
        /// Vérifie que les soldes d'un relevé liste de relevés (ordonné par date croissante et avec qu'un seul compte bancaire associé) sont cohérents
        /// </summary>
        /// <param name="listeReleve">Liste de relevé</param>
        /// <returns>Chaine contenant la description des soldes incohérents</returns>
        public static string ControlerSoldesReleve(ReleveBancaire dernierReleve, List<ReleveBancaire> listeReleve, string numeroCompte, string codeDossier, string nomDossier)
        {
            // Returns one formatted message line per break in continuity, or an empty string when
            // every checked pair matches.
            StringBuilder texte = new StringBuilder();
            int nbReleves = listeReleve.Count;
            // This flag is reset for each pair, so a pair where neither the credit nor the debit
            // check applies is reported as inconsistent.
            bool ancienSoldeIdenticalAuNouveauDuPrecedent = false;

            // When a previous last statement is given, it is checked against the first one in the
            // list. listeReleve must then hold at least one element, since First is called on it.
            if (dernierReleve != null)
            {
                ReleveBancaire releveEnCours = dernierReleve;
                ReleveBancaire releveSuivant = listeReleve.First();

                // The credit side is compared when both statements carry a credit; otherwise the
                // debit side is compared when both carry a debit. A closing credit followed by an
                // opening debit runs neither check and is reported.
                if (releveEnCours.NouveauSoldeCredit != null && releveSuivant.AncienSoldeCredit != null)
                {
                    ancienSoldeIdenticalAuNouveauDuPrecedent = ComparerSoldes(releveEnCours.NouveauSoldeCredit, releveSuivant.AncienSoldeCredit);
                }
                else if (releveEnCours.NouveauSoldeDebit != null && releveSuivant.AncienSoldeDebit != null)
                {
                    ancienSoldeIdenticalAuNouveauDuPrecedent = ComparerSoldes(releveEnCours.NouveauSoldeDebit, releveSuivant.AncienSoldeDebit);
                }

                if (!ancienSoldeIdenticalAuNouveauDuPrecedent)
                {
                    // The message receives the next statement's opening date, the account number,
                    // the folder code and name, and the previous statement's closing date, in that
                    // order.
                    texte.AppendLine(string.Format(System.Globalization.CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.ControleSolde"), releveSuivant.DateAncienSolde, numeroCompte, codeDossier, nomDossier, releveEnCours.DateNouveauSolde));
                }
            }

            // Compares each pair of neighbours, so a list of 3 statements gives 2 checks, and a
            // list of 0 or 1 gives none.
            for (int i = 0; i < nbReleves - 1; i++)
            {
                ReleveBancaire releveEnCours = listeReleve.ElementAt(i);
                ReleveBancaire releveSuivant = listeReleve.ElementAt(i + 1);
                ancienSoldeIdenticalAuNouveauDuPrecedent = false;

                if (releveEnCours.NouveauSoldeCredit != null && releveSuivant.AncienSoldeCredit != null)
                {
                    ancienSoldeIdenticalAuNouveauDuPrecedent = ComparerSoldes(releveEnCours.NouveauSoldeCredit, releveSuivant.AncienSoldeCredit);
                }
                else if (releveEnCours.NouveauSoldeDebit != null && releveSuivant.AncienSoldeDebit != null)
                {
                    ancienSoldeIdenticalAuNouveauDuPrecedent = ComparerSoldes(releveEnCours.NouveauSoldeDebit, releveSuivant.AncienSoldeDebit);
                }

                if (!ancienSoldeIdenticalAuNouveauDuPrecedent)
                {
                    texte.AppendLine(string.Format(System.Globalization.CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.ControleSolde"), releveSuivant.DateAncienSolde, numeroCompte, codeDossier, nomDossier, releveEnCours.DateNouveauSolde));
                }
            }
            return texte.ToString();
        }
    }
}

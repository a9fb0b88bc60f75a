/*
 * Records and reads back a small text report for each transfer, stored as a '.log' file named
 * after the transfer identifier. MajFinTraitement writes either an OK line or one code-message
 * line per violation into a '_'-prefixed work file, then moves it into place.
 * LitResultatTraitement treats a report with a non-empty first line as a finished transfer and
 * turns any error lines back into BusinessResult errors, while SupprimeResultatTraitement removes
 * the report. All three check their arguments, pass the root through SecurePath.CheckPath and
 * build the path with DonneCheminRapportTraitement; the report file on disk is the only state they
 * share.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.Internal;

namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Outil de manipulation des rapport de transfert de dossiers
    /// </summary>
    public static class RapportTransfertDossierHelper
    {
        #region Constantes privées

        /// <summary>
        /// Folder name combined under the report root by DonneCheminRapportTraitement; the report
        /// files of all transfers are placed in that folder.
        /// </summary>
        private const string RepertoireRapportTraitement = @"";

        /// <summary>
        /// Sole content of a report for a successful transfer; LitResultatTraitement compares the
        /// first line with it ignoring case, so "ok" also counts as success.
        /// </summary>
        private const string ChaineBonneFinTraitement = @"OK";

        /// <summary>
        /// Layout of each error line, error kind then message: kind 12 with message "Disque plein"
        /// gives "12-Disque plein", which LitResultatTraitement splits back with
        /// SeparateurErreurFinTraitement, so both must use the same dash.
        /// </summary>
        private const string FormatageErreurFinTraitement = @"{0}-{1}";

        /// <summary>
        /// Splits an error line into pieces with empty pieces dropped; only the first piece is read
        /// as the code and the second as the message, so "3-a-b" is read as code 3 with message
        /// "a".
        /// </summary>
        private const char SeparateurErreurFinTraitement = '-';

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Enregistrement de la fin de traitement d'un transfert envoyé
        /// </summary>
        /// <param name="cheminRapportTransfertDossier">Le chemin ou stocker les rapports</param>
        /// <param name="identifiantTraitement">L'identifiant du transfert</param>
        /// <param name="br">Résultat permettant de savoir si des erreurs sont apparues</param>
        /// <returns>Un résultat de service précisant si la mise à jour du traitement s'est bien déroulée</returns>
        public static BusinessResult MajFinTraitement(String cheminRapportTransfertDossier, String identifiantTraitement, BusinessResult br)
        {
            #region Contrôles

            // Null and empty values both throw instead of returning a result, and nothing is
            // written to disk in that case.
            if (String.IsNullOrEmpty(cheminRapportTransfertDossier))
            {
                throw new ArgumentNullException("cheminRapportTransfertDossier",
                                                "Sans chemin de stockage des rapports de transfert de dossier, la lecture ne peut se faire!");
            }


            if (String.IsNullOrEmpty(identifiantTraitement))
            {
                throw new ArgumentNullException("identifiantTraitement",
                                                "Sans identifiant de transfert, la lecture ne peut se faire!");
            }
            
            // The root is passed through SecurePath.CheckPath before any file path is derived from
            // it, and the checked value replaces the argument for the rest of the method.
            cheminRapportTransfertDossier = SecurePath.CheckPath(cheminRapportTransfertDossier);

            #endregion

            // Collects only failures to write the report; the outcome of the transfer itself is
            // carried by br and ends up in the file, not here.
            BusinessResult result = new BusinessResult();

            // Resolving the path also creates the report folder when it is missing.
            String cheminRapportFichierTraitement = DonneCheminRapportTraitement(cheminRapportTransfertDossier, identifiantTraitement);
            //Supprimer le fichier si on le retrouve
            if (File.Exists(cheminRapportFichierTraitement))
            {
                // The old report is removed before anything is written, because File.Move below
                // cannot overwrite an existing file; until the move, readers find no report and
                // treat the transfer as still running.
                File.Delete(cheminRapportFichierTraitement);
            }

            //On écrit dans un premier temps dans un autre fichier (si l'écriture plante, on ne veut pas tout corrompre)
            String cheminRapportFichierTraitementWork = Path.Combine(Path.GetDirectoryName(cheminRapportFichierTraitement),
                                                                     "_" + Path.GetFileName(cheminRapportFichierTraitement));

            // A work file left by an earlier interrupted write is removed, so the new content
            // starts from a fresh file.
            if (File.Exists(cheminRapportFichierTraitementWork))
            {
                File.Delete(cheminRapportFichierTraitementWork);
            }

            // Exceptions from creating, writing or moving the work file are turned into errors of
            // the returned result instead of being thrown.
            try
            {
                // UTF-8 matches the encoding LitResultatTraitement reads with; disposing the
                // writer closes the file before it is moved.
                using (StreamWriter writer = new StreamWriter(File.Create(cheminRapportFichierTraitementWork), Encoding.UTF8))
                {
                    // If br is not a success yet holds no violations, the file is left empty, and
                    // LitResultatTraitement then reports it as unreadable with Value false.
                    if (br.IsSuccess)
                    {
                        writer.WriteLine(ChaineBonneFinTraitement);
                    }
                    else
                    {
                        foreach (BusinessViolation violation in br.Violations)
                        {
                            //Une ligne par erreur : N° erreur-message d'erreur
                            writer.WriteLine(String.Format(System.Globalization.CultureInfo.CurrentUICulture, FormatageErreurFinTraitement,
                                                           violation.ErrorKind,
                                                           violation.Message));
                        }
                    }
                }

                //Et si l'ecriture arrive à terme, on le remet au bon endroit
                File.Move(cheminRapportFichierTraitementWork, cheminRapportFichierTraitement);
            }
            catch (DirectoryNotFoundException ex)
            {
                // Every caught exception kind is reported the same way, with the read-failure
                // kind, a resource key and the exception message as its argument.
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionLectureRapportTransfertDossier",
                                ex.Message);
            }
            catch (IOException ex)
            {
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionLectureRapportTransfertDossier",
                                ex.Message);
            }
            catch (NotSupportedException ex)
            {
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionLectureRapportTransfertDossier",
                                ex.Message);
            }
            catch (SecurityException ex)
            {
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionLectureRapportTransfertDossier",
                                ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionLectureRapportTransfertDossier",
                                ex.Message);
            }

            // An empty result means only that the report is in place; whether the transfer
            // succeeded is written inside the report.
            return result;
        }

        /// <summary>
        /// Permet de connaitre le résultat d'un traitement
        /// </summary>
        /// <param name="cheminRapportTransfertDossier">Chemin ou stocker les rapports de transfert dans le service</param>
        /// <param name="identifiantTraitement">L'identifiant du transfert</param>
        /// <returns>
        /// "true" : le transfert est terminé, la restauration peut être lancée dans le client
        /// "false" : le transfert est encore en cours, il faut attendre
        /// </returns>
        public static BusinessResult<Boolean> LitResultatTraitement(String cheminRapportTransfertDossier, String identifiantTraitement)
        {
            #region Contrôles

            // Same argument rules as MajFinTraitement: null or empty values throw instead of
            // returning a result.
            if (String.IsNullOrEmpty(cheminRapportTransfertDossier))
            {
                throw new ArgumentNullException("cheminRapportTransfertDossier",
                                                "Sans chemin de stockage des rapports de transfert de dossier, la lecture ne peut se faire!");
            }


            if (String.IsNullOrEmpty(identifiantTraitement))
            {
                throw new ArgumentNullException("identifiantTraitement",
                                                "Sans identifiant de transfert, la lecture ne peut se faire!");
            }
            
            cheminRapportTransfertDossier = SecurePath.CheckPath(cheminRapportTransfertDossier);

            #endregion

            BusinessResult<Boolean> result = new BusinessResult<Boolean>();
            // False means the transfer is still running; it becomes true only after a non-empty
            // first line has been read.
            result.Value = false;

            String cheminRapportFichierTraitement = DonneCheminRapportTraitement(cheminRapportTransfertDossier, identifiantTraitement);
            // A missing report is the in-progress case, so it yields a warning and Value false
            // rather than an error.
            if (!File.Exists(cheminRapportFichierTraitement))
            {
                result.AddWarning(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                  "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.FichierRapportTransfertDossierAbsent",
                                  identifiantTraitement);
                return result;
            }

            try
            {
                // UTF-8 matches the encoding MajFinTraitement writes with.
                using (StreamReader reader = new StreamReader(cheminRapportFichierTraitement, Encoding.UTF8))
                {
                    String ligne = String.Empty;
                    // An empty file leaves ligne empty, which the else branch below reports as an
                    // unreadable report while Value stays false.
                    if (!reader.EndOfStream)
                    {
                        ligne = reader.ReadLine();
                    }

                    // Any non-empty first line marks the transfer finished, whether it is OK or an
                    // error line; error lines only add violations alongside Value true.
                    if (!String.IsNullOrEmpty(ligne))
                    {
                        //Le traitement est terminé
                        result.Value = true;

                        // Anything other than OK starts error parsing, beginning with this first
                        // line and continuing with the lines after it.
                        if (!ligne.Equals(ChaineBonneFinTraitement, StringComparison.InvariantCultureIgnoreCase))
                        {
                            String messageRapportTransfert = ligne;

                            // The loop stops at end of file or at the first empty line, so lines
                            // after a blank line are not read.
                            while (!String.IsNullOrEmpty(messageRapportTransfert))
                            {
                                // Le "match" qu'on est sensé obtenir s'il n'y a pas de problème de format dans les messages d'erreurs recensés
                                String[] messageErreur = messageRapportTransfert.Split(new[] { SeparateurErreurFinTraitement },
                                                                                       StringSplitOptions.RemoveEmptyEntries);

                                // TryParse overwrites this value, with 0 when the text is not a
                                // number, so the branches below substitute
                                // EchecLectureRapportTransfert whenever conversionNumeriqueOk is
                                // false.
                                Int32 valeurNumeriqueErreur = -1; // On prédéfinie une valeur possible <0 ou >0 (au pire, on aura le message)
                                Boolean conversionNumeriqueOk = Int32.TryParse(messageErreur[0], out valeurNumeriqueErreur);

                                // On a prévu les deux messages d'erreur possibles:
                                // - message : code d'erreur - message d'erreur (ce sur quoi nous comptons)
                                // - message : code d'erreur -                   (au cas où l'inverse c'est fait: cela ne devrait jatais arriver!)
                                if (messageErreur.Length > 1)
                                {
                                    // Code and message present: for "12-Disque plein" kind 12 is
                                    // used with message "Disque plein", and a non-numeric code
                                    // such as in "abc-texte" falls back to the read-failure kind.
                                    if (!conversionNumeriqueOk)
                                    {
                                        valeurNumeriqueErreur = COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert;
                                    }

                                    result.AddError(valeurNumeriqueErreur, messageErreur[1]);
                                }
                                else if (messageErreur.Length == 1)
                                {
                                    // Only one piece, as in "12-" or "12": the whole raw line is
                                    // kept as the argument of the interpretation-error resource.
                                    if (!conversionNumeriqueOk)
                                    {
                                        valeurNumeriqueErreur = COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert;
                                    }

                                    result.AddError(valeurNumeriqueErreur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurInterpretationMessageErreurRapportTransfertDossier",
                                                    messageRapportTransfert);
                                }
                                else
                                {
                                    result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurInterpretationMessageErreurRapportTransfertDossier",
                                                    messageRapportTransfert);
                                }

                                //Lit le message d'erreur suivant s'il y a lieu
                                if (!reader.EndOfStream)
                                {
                                    // Each further line is parsed as another error; reaching end
                                    // of file ends the loop through the empty string.
                                    messageRapportTransfert = reader.ReadLine();
                                }
                                else
                                {
                                    messageRapportTransfert = String.Empty;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty first line is reported as an unreadable report rather than as a
                        // transfer still running.
                        result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurInterpretationMessageErreurRapportTransfertDossier",
                                        ligne);
                    }
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                // I/O failures become errors carrying the exception message, and Value keeps what
                // it had, so a failure after the first line can still come back with Value true.
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionLectureRapportTransfertDossier",
                                ex.Message);
            }
            catch (IOException ex)
            {
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionLectureRapportTransfertDossier",
                                ex.Message);
            }
            catch (NotSupportedException ex)
            {
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionLectureRapportTransfertDossier",
                                ex.Message);
            }
            catch (SecurityException ex)
            {
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionLectureRapportTransfertDossier",
                                ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureRapportTransfert,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionLectureRapportTransfertDossier",
                                ex.Message);
            }

            // Callers need both parts: Value true with errors means the transfer ended in failure,
            // and Value false with only a warning means it is still running.
            return result;
        }

        /// <summary>
        /// Permet de récupèrer le chemin menant au rapport de transfert
        /// </summary>
        /// <param name="cheminRapportTransfertDossier">L'emplacement ou sont stockés les rapports en global</param>
        /// <param name="identifiantTraitement">L'identifiant du transfert</param>
        /// <returns>Le chemin du rapport du traitement</returns>
        public static String DonneCheminRapportTraitement(String cheminRapportTransfertDossier, String identifiantTraitement)
        {
            // Every call, including reads and deletes, creates the report folder when it is
            // missing, so resolving a path has this side effect and can throw the
            // directory-creation exceptions outside the callers' try blocks.
            String cheminRapportTRaitement = SecurePath.SecureCombine(cheminRapportTransfertDossier, RepertoireRapportTraitement);
            if (!Directory.Exists(cheminRapportTRaitement))
            {
                Directory.CreateDirectory(cheminRapportTRaitement);
            }

            // The file is named after the identifier with a '.log' extension, so "T42" gives
            // "T42.log" in that folder, and two transfers with the same identifier share one file.
            return SecurePath.SecureCombine(cheminRapportTRaitement, identifiantTraitement + ".log");
        }

        /// <summary>
        /// Supprime le fichier de rapport de transfert de dossier
        /// </summary>
        /// <param name="cheminRapportTransfertDossier">Chemin du repertoire</param>
        /// <param name="identifiantTraitement">Identifiant du traitement</param>
        public static void SupprimeResultatTraitement(String cheminRapportTransfertDossier, String identifiantTraitement)
        {
            #region Contrôle des paramètres

            // Same argument checks and root normalisation as the other entry points.
            if (String.IsNullOrEmpty(cheminRapportTransfertDossier))
            {
                throw new ArgumentNullException("cheminRapportTransfertDossier",
                                                "Sans chemin de stockage des rapports de transfert de dossier, la lecture ne peut se faire!");
            }


            if (String.IsNullOrEmpty(identifiantTraitement))
            {
                throw new ArgumentNullException("identifiantTraitement",
                                                "Sans identifiant de transfert, la lecture ne peut se faire!");
            }

            
            cheminRapportTransfertDossier = SecurePath.CheckPath(cheminRapportTransfertDossier);
            #endregion

            BusinessResult<Boolean> result = new BusinessResult<Boolean>();
            result.Value = false;

            String cheminRapportFichierTraitement = DonneCheminRapportTraitement(cheminRapportTransfertDossier, identifiantTraitement);
            // A missing report leaves nothing to delete and is not treated as an error.
            if (File.Exists(cheminRapportFichierTraitement))
            {
                // Deletion is best effort: the listed exceptions are swallowed and the method
                // returns nothing, so a caller cannot tell whether the file is gone.
                try
                {
                    File.Delete(cheminRapportFichierTraitement);
                }
                catch (DirectoryNotFoundException) { }
                catch (IOException) { }
                catch (NotSupportedException) { }
                catch (SecurityException) { }
                catch (UnauthorizedAccessException) { }
            }
        }
        #endregion
    }
}

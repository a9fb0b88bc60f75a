/*
 * Builds the result files and log lines written after a folder transfer, launches the follow-up
 * program configured for the end of a send or receive, and runs an unattended reception across
 * every agency server. Each entry point first loads transfer preferences through
 * ChargerPreferenceTransfert, which fills the shared PrefWebTransf or PrefTransfPS fields that the
 * path and program lookups read afterwards. The log text helpers read the shared _parametreAction,
 * so it must be set before they run. Folder, file and process failures end report writing, are
 * traced, and come back as errors in a BusinessResult instead of exceptions.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Entities.Echanges.TransfertsPosteServeur.OperationsOuMouvements;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.Plateforme.Accesseurs;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.IO;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using Trace = Lanlavik.Diagnostics.Trace;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Regroupe les opérations liées au transfert de dossiers entre le serveur d’agence et le poste de l’utilisateur.
    /// </summary>
    public partial class GestionTransfPS : GestionTransfertBase
    {
        #region Méthodes

        #region Méthodes privées

        #region Préférences

        /// <summary>
        /// Charges la préférence de transfert.
        /// </summary>
        /// <param name="modeTransfert">Mode de transfert.</param>
        /// <returns>Le résultat de la charge.</returns>
        [Feature("PreferencesTransfPS")]
        private BusinessResult ChargerPreferenceTransfert(ModeTransf modeTransfert)
        {
            // Starts as an empty result, so a failed provider load only shows up through the
            // merged messages and the field keeps its previous value.
            BusinessResult resultat = new BusinessResult();

            // Web transfer preferences are loaded once and then kept. When the mode is
            // WebTransfert and PrefWebTransf is already set, control falls into the else branch
            // and the poste-serveur preferences are reloaded. Every other mode reloads them on
            // each call.
            if (modeTransfert == ModeTransf.WebTransfert && PrefWebTransf == null)
            {
                BusinessResult<CO_PrefWebTransf> resultatPreferenceWebTransfert = InstanceFor<WebTransfertPrefDataProvider>().ChargerSynthese();
                resultat.Merge(resultatPreferenceWebTransfert);
                // The field is replaced only on a successful load with a value, so a null
                // synthesis leaves earlier preferences in place.
                if (resultatPreferenceWebTransfert.IsSuccess && resultatPreferenceWebTransfert.Value != null)
                {
                    _prefWebTransf = resultatPreferenceWebTransfert.Value;
                }
            }
            else
            {                
                BusinessResult<CO_PrefTransfPS> resultatPreference = InstanceFor<TransfertsPosteServeurPrefDataProvider>().ChargerSynthese();
                resultat.Merge(resultatPreference);
                if (resultatPreference.IsSuccess && resultatPreference.Value != null)
                {
                    // PrefTransfPS is set through its property, while the web preferences are
                    // written straight to the backing field _prefWebTransf.
                    PrefTransfPS = resultatPreference.Value;
                }
            }

            return resultat;
        }
        #endregion

        #region Construction fichiers résultats de transfert
        /// <summary>
        /// Crée le fichier.
        /// </summary>
        /// <param name="modeTransfert"></param>
        /// <param name="nomFichier">Le fichier à créé.</param>
        /// <param name="texte">Texte du fichier.</param>
        /// <returns>Le résultat de création du fichier.</returns>
        [Feature("EcritureFichier", 1)]
        private BusinessResult CreerFichier(ModeTransf modeTransfert, string nomFichier, string texte = "")
        {
            // Result files are written to the storage folder named in the preferences of the
            // chosen mode, so those preferences are loaded first and a load failure means no file
            // is written.
            BusinessResult resultat = new BusinessResult();
            BusinessResult resultatChargementPref = ChargerPreferenceTransfert(modeTransfert);
            resultat.Merge(resultatChargementPref);
            if (resultatChargementPref.IsSuccess)
            {
                // Chemin du fichier.
                string cheminFichier = string.Empty;
                // WebTransfert uses the web storage folder; every other mode uses the
                // poste-serveur storage folder.
                if (modeTransfert == ModeTransf.WebTransfert)
                {
                    cheminFichier = PrefWebTransf.RepertoireStockageFichiersGeneresWebTransf;
                }
                else
                {
                    cheminFichier = PrefTransfPS.RepertoireStockageFichiersGeneres;
                }
                // When no storage folder is configured, nothing is written and the result still
                // succeeds unless loading the preferences reported errors.
                if (!StringHelper.IsNullOrEmpty(cheminFichier))
                {
                    string nomFichierComplet = Path.Combine(cheminFichier, nomFichier);

                    try
                    {
                        // The folder result is only merged, so the write below is still attempted.
                        // If the folder could not be created, writing fails with an IOException,
                        // which is caught below.
                        resultat.Merge(CreerDossier(cheminFichier));

                        // An existing file of the same name is deleted first, so each call leaves
                        // only the new text in the file.
                        if (File.Exists(nomFichierComplet))
                        {
                            File.Delete(nomFichierComplet);
                        }
                        // A StreamWriter built from a path alone writes UTF-8 and creates the
                        // file. The using block closes it before the method returns.
                        using (StreamWriter objStreamWriter = new StreamWriter(nomFichierComplet))
                        {
                            // texte goes through string.Format as the format string with no
                            // arguments, so it is written as given only when it holds no brace
                            // placeholders.
                            objStreamWriter.Write(string.Format(CultureInfo.CurrentCulture, texte));
                        }
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        // Report writing is ended before the error is recorded, so a write failure
                        // also closes the running report.
                        this.FinEcritureRapport();
                        Trace.Write(ex);

                        resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurEcritureFichier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurEcritureFichier", nomFichier, ex.Message);
                        // Returns at once with the write error, carrying the file name and the
                        // system message for the error text.
                        return resultat;
                    }
                    catch (IOException ex)
                    {
                        // Same handling as for an access failure: close the report, trace the
                        // exception and return an error naming the file.
                        this.FinEcritureRapport();
                        Trace.Write(ex);

                        resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurEcritureFichier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurEcritureFichier", nomFichier, ex.Message);
                        return resultat;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Obtient le texte pour un fichier log.
        /// </summary>
        /// <param name="modeTransfert">Le type de transfert.</param>
        /// <param name="procedureTransfert">La procedure de transfert.</param>
        /// <returns>Le résultat contenant le texte du fichier.</returns>
        [Feature("ObtenirTexteFichierLogTransfert")]
        private BusinessResult<string> ObtenirTexteFichierLog(ModeTransf modeTransfert, ProcedureTransfert procedureTransfert, string codeDossierCourant)
        {
            // Builds one log line in three steps: the procedure, date, folder and sender block;
            // then the recipient block; then a tab-separated transfer type.
            BusinessResult<string> resultat = new BusinessResult<string>();

            string texteFichierLogGenere = string.Empty;
            // Obtient le texte qui composera le fichier log "Nom du Poste,Collaborateur Ayant Généré le fichier,Mode par site, par coll, etc"
            string collaborateurExpediteur = ObtenirCollaExpediteur(_parametreAction, codeDossierCourant);
            // Outer format slots, in order: procedure name, current date and time in the current
            // culture, folder code, sender code, and a labelled sender built from the collaborator
            // label, the label separator and the sender code.
            texteFichierLogGenere = string.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.contenuFichierLogCommeModeTransfert
                                                , procedureTransfert.ToString()
                                                , DateTime.Now.ToString(CultureInfo.CurrentCulture)
                                                , codeDossierCourant
                                                , collaborateurExpediteur
                                                , string.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.contenuFichier
                                                                , this._contenuFormationLibelleCollaborateur
                                                                , CstCTransfertPosteServeur.separateurLibelleCollaborateur
                                                                , collaborateurExpediteur));

            // Adds the recipient fields, or empty fields when the parameters are neither a send
            // nor a reception.
            texteFichierLogGenere = CombinerTexteAvecInformationDestinataire(texteFichierLogGenere, this._parametreAction);

            string typeTransfert = string.Empty;
            // For a web transfer reception or a return to the starting transfer, the type is the
            // localized web transfer state of the current folder. The folder code must be a key of
            // DossiersEtNrWebTransfert and the parameters must be a reception, because the cast
            // and the indexer are not checked here.
            if (modeTransfert == ModeTransf.WebTransfert
                && (procedureTransfert == ProcedureTransfert.Reception || procedureTransfert == ProcedureTransfert.RetournerVersZeroTransfert))
            {
                typeTransfert = EnumHelper.GetResourceString(((TransfPSParametreReception)_parametreAction).DossiersEtNrWebTransfert[codeDossierCourant].etatDossierWebTransfert);
            }
            else
            {
                TransfPSParametreEnvoi parametrageEnvoiCourant = _parametreAction as TransfPSParametreEnvoi;
                // A send that deletes the original is logged with the label for a definitive
                // transfer instead of the label of its transfer type.
                if (parametrageEnvoiCourant != null && parametrageEnvoiCourant.EstTransfertOriginalAvecSuppression)
                {
                    typeTransfert = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ModeEnvoiTransfert.TransfertDefinitif");
                }
                else
                {
                    typeTransfert = EnumHelper.GetResourceString(this._parametreAction.TypeTransfert);
                }
            }
            // The contenuFichier pattern is reused here to append the tab separator and the
            // transfer type to the text built so far.
            texteFichierLogGenere = string.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.contenuFichier, texteFichierLogGenere, CstCTransfertPosteServeur.separateurTabulation, typeTransfert);
            resultat.Value = texteFichierLogGenere;
            return resultat;
        }

        /// <summary>
        /// Déterminer le sujet de l'email du rapport : le titre de l'action de transfert en cours
        /// (sauvegarde, envoi ou réception, d'un ou de plusieurs dossiers).
        /// </summary>
        /// <returns>Sujet de l'email</returns>
        protected override string DeterminerSujetEMail()
        {
            // Only more than one folder code counts as several; a null parameter set or null list
            // counts as one folder.
            bool plusieursDossiers = _parametreAction != null && _parametreAction.CodesDossiers != null && _parametreAction.CodesDossiers.Count > 1;
            string cleTitre;
            // Reception is tested first by type, so a reception never gets the backup title. For
            // any other parameters, a Sauvegarde transfer type picks the backup title whatever the
            // number of folders.
            if (_parametreAction is TransfPSParametreReception)
            {
                cleTitre = plusieursDossiers ? "TitreReceptionMultiple" : "TitreReceptionSimple";
            }
            else if (_parametreAction != null && _parametreAction.TypeTransfert == TypeDossierTransfert.Sauvegarde)
            {
                cleTitre = "TitreSauvegardeDossiers";
            }
            else
            {
                cleTitre = plusieursDossiers ? "TitreEnvoiMultiple" : "TitreEnvoiSimple";
            }
            // The key is the resource prefix of the monitor form plus the chosen title name, read
            // in the current UI culture rather than the formatting culture.
            return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm." + cleTitre, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Combine le texte avec l'information du destinataire.
        /// </summary>
        /// <param name="texteACompleter">Texte.</param>
        /// <param name="parametres">Paramètre d'exécution.</param>
        /// <returns>Le texte modifié avec les informations destinataire si nécessaire.</returns>
        [Feature("CombinerLeTexteAvecLesInfosDestinataire")]
        private string CombinerTexteAvecInformationDestinataire(string texteACompleter, TransfPSParametreAction parametres)
        {
            // The type checks use exact type equality, so a class derived from the send or
            // reception parameters falls through to the last branch and gets empty recipient
            // fields.
            if (parametres != null && parametres.GetType() == typeof(TransfPSParametreEnvoi))
            {
                TransfPSParametreEnvoi parametreEnvoi = (TransfPSParametreEnvoi)parametres;
                texteACompleter = ObtenirInformationDestinataire(texteACompleter, parametreEnvoi.TypeDestinataireWebTransfert, parametreEnvoi.NomDestinataireWebTransfert);
            }
            else
            {
                if (parametres != null && parametres.GetType() == typeof(TransfPSParametreReception))
                {
                    TransfPSParametreReception parametreReception = (TransfPSParametreReception)parametres;
                    texteACompleter = ObtenirInformationDestinataire(texteACompleter, parametreReception.TypeDestinataireWebTransfert, parametreReception.NomDestinataireWebTransfert);
                }
                else
                {
                    // The three recipient slots of contenuFichierLog are filled with empty
                    // strings, so every log line keeps the same number of fields whether or not a
                    // recipient is known.
                    texteACompleter = string.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.contenuFichierLog, texteACompleter, string.Empty, string.Empty, string.Empty);
                }
            }
            return texteACompleter;
        }
        /// <summary>
        /// Obtient l'information complète du destinataire.
        /// </summary>
        /// <param name="texteACompleter">Texte destiné à recevoir les informations.</param>
        /// <param name="typeDestinataire">Type du destinataire.</param>
        /// <param name="codeDestinataire">Code du destinataire Soc/Site/Collaborateur/Liste-Diffusion.</param>
        /// <returns>L'information complète du destinataire.</returns>
        [Feature("ObtenirInformationDestinataire")]
        private string ObtenirInformationDestinataire(string texteACompleter, TypeDestinataireTransfert typeDestinataire, string codeDestinataire)
        {
            // The label stays empty for a recipient type that is neither a collaborator, a site
            // nor one of their distribution lists, so only the separator and the code make up the
            // labelled part.
            string typeDestinataireAFormater = string.Empty;
            if (typeDestinataire == TypeDestinataireTransfert.Collaborateur || typeDestinataire == TypeDestinataireTransfert.ListeDiffusionCollaborateur)
            {
                typeDestinataireAFormater = this._contenuFormationLibelleCollaborateur;
            }
            else if (typeDestinataire == TypeDestinataireTransfert.ListeDiffusionSite || typeDestinataire == TypeDestinataireTransfert.Site)
            {
                typeDestinataireAFormater = this._contenuFormationLibelleSite;
            }

            // Builds the labelled recipient with the same pattern and separator as the labelled
            // sender, for example the collaborator label, the separator, then the code.
            string typecodeDestinataireCompletement = string.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.contenuFichier, typeDestinataireAFormater, CstCTransfertPosteServeur.separateurLibelleCollaborateur, codeDestinataire);
            // Appends three recipient fields: the raw enum name of the type, the code, and the
            // labelled code built above.
            return string.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.contenuFichierLog, texteACompleter, typeDestinataire.ToString(), codeDestinataire, typecodeDestinataireCompletement);
        }

        /// <summary>
        /// Obtient le collaborateur expéditeur.
        /// </summary>
        /// <param name="parametres">Paramètre d'exécution.</param>
        /// <returns>le code collacorateur expéditeur.</returns>
        [Feature("ObtenirCodeCollaboExpediteur")]
        private static string ObtenirCollaExpediteur(TransfPSParametreAction parametres, string codeDossierCourant)
        {
            // Parameters of any type other than send or reception, and null parameters, yield an
            // empty sender.
            string codeColla = string.Empty;
            if (parametres != null && parametres.GetType() == typeof(TransfPSParametreEnvoi))
            {
                // For a send, the code is the collaborator of the action itself, read through the
                // base parameter type.
                codeColla = ((TransfPSParametreAction)(TransfPSParametreEnvoi)parametres).CodeCollaborateur;
            }
            else if (parametres != null && parametres.GetType() == typeof(TransfPSParametreReception))
            {
                TransfPSParametreReception parametresReception = (TransfPSParametreReception)parametres;
                InfosDossierWebTransfert dossierRecupere = null;
                // On reception, a folder code missing from DossiersEtNrWebTransfert gives an empty
                // sender instead of an exception. The found entry is read again through the
                // indexer, and its holder name is used as the sender.
                if (parametresReception.DossiersEtNrWebTransfert.TryGetValue(codeDossierCourant, out dossierRecupere))
                {
                    codeColla = parametresReception.DossiersEtNrWebTransfert[codeDossierCourant].NomCollaborateurDetenteur;
                }
                else
                {
                    codeColla = string.Empty;
                }
            }   
            return  codeColla;
        }
        #endregion

        #region Fichiers transitoires

        /// <summary>
        /// Crees the emplacement.
        /// </summary>
        /// <param name="nomDossier">Nom du dossier à créer.</param>
        /// <returns>Le résultat de création du dossier.</returns>
        [Feature("CreerDossier", 1)]
        private BusinessResult CreerDossier(string nomDossier)
        {
            // A folder that already exists is left untouched and the result succeeds, so callers
            // can call this before every write.
            BusinessResult resultat = new BusinessResult();
            if (!Directory.Exists(nomDossier))
            {
                try
                {
                    // CreateDirectory also creates any missing parent folders along the path.
                    Directory.CreateDirectory(nomDossier);
                }
                catch (UnauthorizedAccessException ex)
                {
                    // As with file writes, a creation failure ends report writing before the error
                    // naming the folder is recorded.
                    this.FinEcritureRapport();
                    Trace.Write(ex);

                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurCreationRepertoire, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurCreationRepertoire", nomDossier, ex.Message);
                    return resultat;
                }
                catch (IOException ex)
                {
                    this.FinEcritureRapport();
                    Trace.Write(ex);

                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurCreationRepertoire, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurCreationRepertoire", nomDossier, ex.Message);
                    return resultat;
                }
            }
            return resultat;
        }
        #endregion

        #region Exécution des programmes annexes

        /// <summary>
        /// Exécute le programme choisi.
        /// </summary>
        /// <param name="procedureTransfert">Procedure a lancer à la fin de la tache.</param>
        /// <param name="modeTransfert">Mode du transfert.</param>
        /// <returns>Le résultat d'exécution du programme.</returns>
        [Feature("ExecuterProgramme")]
        private BusinessResult ExecuterProgramme(ProcedureTransfert procedureTransfert, ModeTransf modeTransfert)
        {
            // Does nothing and succeeds when no follow-up program is configured for this procedure
            // and mode. The program is started and not waited for, so its exit code and any later
            // failure are not seen here.
            BusinessResult resultat = new BusinessResult();
            BusinessResult<string> resultatCheminProgramme = ObtenirCheminProgrammeAssocie(procedureTransfert, modeTransfert);
            resultat.Merge(resultatCheminProgramme);
            if (resultatCheminProgramme.IsSuccess && !string.IsNullOrEmpty(resultatCheminProgramme.Value))
            {
                string nomProgramme = string.Empty;
                string extension = string.Empty;
                // Splits the configured text into program path, arguments and extension, because a
                // single preference value holds both the program and its arguments.
                string parametreProgramme = ObtenirArgumentsProgrammeAssocie(resultatCheminProgramme.Value, out nomProgramme, out extension);
                ProcessStartInfo infoProcessus = new ProcessStartInfo();
                // Shell execution lets the configured path be a document or script opened through
                // its file association, not only an executable.
                infoProcessus.UseShellExecute = true;

                // Si le programme est l'exécution d'un fichier script.
                if (string.Equals(extension, CstCTransfertPosteServeur.extensionPowerShellScript)
                    || string.Equals(extension, CstCTransfertPosteServeur.extensionVisualBasicScript))
                {
                    // For a script extension, the script path and its arguments become arguments
                    // of the configured script host, run with the command prefix held in the
                    // constants, and the host becomes the program to start.
                    StringBuilder parametreExecutionProgramme = new StringBuilder();
                    parametreExecutionProgramme.Append(CstCTransfertPosteServeur.programmeCommandePowerShellSansRestriction);
                    parametreExecutionProgramme.Append(" ");
                    parametreExecutionProgramme.Append(nomProgramme);
                    parametreExecutionProgramme.Append(" ");
                    parametreExecutionProgramme.Append(parametreProgramme);
                    parametreProgramme = parametreExecutionProgramme.ToString();
                    nomProgramme = CstCTransfertPosteServeur.programmeScript;
                }
                infoProcessus.FileName = nomProgramme;
                infoProcessus.Arguments = parametreProgramme;
                try
                {
                    // Only a Win32Exception is caught, which is how Process.Start reports a
                    // missing file or one it cannot start. On such a failure the report is closed
                    // and the error names the program that was run.
                    Process.Start(infoProcessus);
                }
                catch (Win32Exception ex)
                {
                    this.FinEcritureRapport();
                    Trace.Write(ex);

                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurExecutionProgrammeAssocie, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurExecutionProgrammeAssocie", infoProcessus.FileName, ex.Message);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Obtient les arguments du programme.
        /// </summary>
        /// <param name="cheminProgramme">Le chemin du programme.</param>
        /// <param name="nomProgrammeSansArguments">Le nom du programme sans les arguments.</param>
        /// <returns>Les arguments du programme.</returns>
        [Feature("ObtenirArgumentsProgrammeAssocie")]
        private string ObtenirArgumentsProgrammeAssocie(string cheminProgramme, out string nomProgrammeSansArguments, out string extension)
        {
            // The text is split on every dot, because the extension is found as the piece of text
            // that follows a dot and runs up to the first space that starts the arguments.
            string[] textesACombiner = cheminProgramme.Split('.');
            string argumentsProgramme = string.Empty;
            // A path with no dot has no extension to split on and is used whole as the program.
            if (textesACombiner.Length < 2)
            {
                extension = string.Empty;
                nomProgrammeSansArguments = cheminProgramme;
                return argumentsProgramme;
            }
            int debutChercheArgument = 1;
            // Searching starts at index 1 so that a space in the folder part of the path, before
            // the first dot, is not taken as the start of the arguments; a piece whose text before
            // its first space still holds a folder separator is part of the path and is skipped.
            int finChercheArgument = textesACombiner.ToList().FindIndex(debutChercheArgument, o => o.Contains(" ") && o.Substring(0, o.IndexOf(' ')).IndexOfAny(new[] { '\\', '/' }) < 0);
            // When no piece holds a space the arguments start after the last dot. For example
            // C:\app.exe gives pieces C:\app and exe, so index 1 is used and there are no
            // arguments.
            if (finChercheArgument < 0)
            {
                finChercheArgument = textesACombiner.Length - 1;
            }

            // Joins the pieces before the extension piece with the file name pattern. In the
            // example this joins C:\Outils\app and v2 back into the path without its extension.
            string nomProgrammeAvecExtensionDansArgument = this.CombinerTextes(textesACombiner, 0, finChercheArgument);
            // The pieces from the extension piece to the end are joined, then split on spaces. In
            // the example this gives exe, -a and b.
            string[] nomParmaExtension = this.CombinerTextes(textesACombiner, finChercheArgument, textesACombiner.Length).Split(' ');
            if (nomParmaExtension.Length > 1)
            {
                // Every word after the extension is joined with spaces to form the arguments, so
                // the example yields -a and b as one argument string.
                argumentsProgramme = CombinerTextes(nomParmaExtension, 1);
            }
            // The first word is the extension, here exe. ExecuterProgramme compares it with the
            // script extensions.
            extension = nomParmaExtension[0];
            // The full program name is rebuilt from the path and the extension with the file name
            // pattern, without the arguments.
            nomProgrammeSansArguments = string.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.structureNomFichier, nomProgrammeAvecExtensionDansArgument, nomParmaExtension[0]);
            return argumentsProgramme;
        }

        /// <summary>
        /// Combine l'intégralité des textes contenus dans la liste passée en paramètre.
        /// </summary>
        /// <param name="textesACombiner">Liste de régions contenant le texte à afficher.</param>
        /// <param name="indexDebut">L'indery de départ.</param>
        /// <param name="indexFin">L'index de fin, si à -1 alors fin du tableau.</param>
        /// <returns>Une chaine de caractère contenant la totalité du titre.</returns>
        private string CombinerTextes(string[] textesACombiner, int indexDebut, int indexFin = -1)
        {
            // An array with zero or one element gives an empty string, even when that element has
            // text. Callers therefore split only text that yields at least two pieces.
            string combinaison = string.Empty;
            if (textesACombiner.GetLength(0) > 1)
            {
                int finArgument;
                string formatTexte = string.Empty;
                // The default end of -1 means to the end of the array and joins with the space
                // pattern, which rebuilds argument lists. An explicit end is exclusive and joins
                // with the file name pattern, which rebuilds dotted paths.
                if(indexFin == -1)
                {
                    finArgument = textesACombiner.GetLength(0);
                    formatTexte = CstCTransfertPosteServeur.structureAvecEspace;
                } 
                else
                {
                    finArgument = indexFin;
                    formatTexte = CstCTransfertPosteServeur.structureNomFichier;
                }

                for (int i = indexDebut; i < finArgument; i++)
                {
                    // The first piece is taken as is and each later piece is appended through the
                    // chosen pattern. Joining pieces 0 to 2 of a b c therefore gives a, then a
                    // joined with b.
                    if (i == indexDebut)
                    {
                        combinaison = textesACombiner[i];
                    }
                    else
                    {
                        combinaison = string.Format(CultureInfo.CurrentCulture
                                                        , formatTexte
                                                        , combinaison, textesACombiner[i]);
                    }
                }
            }
            return combinaison;
        }

        /// <summary>
        /// Obtient le chemin du programme associé à la procedure de transfert demandée.
        /// </summary>
        ///  <param name="procedureTransfert">Procedure a lancer à la fin de la tache.</param>
        /// <param name="modeTransfert">Mode du transfert.</param>
        /// <returns>Le résultat avec le chemin vers le programme.</returns>
        [Feature("ObtenirCheminProgrammeAssocie")]
        private BusinessResult<string> ObtenirCheminProgrammeAssocie(ProcedureTransfert procedureTransfert, ModeTransf modeTransfert)
        {
            // Preferences for the mode are loaded first; if loading fails, Value stays null and
            // ExecuterProgramme starts nothing.
            BusinessResult<string> resultat = new BusinessResult<string>();
            BusinessResult resultatPrefWebTransfert = ChargerPreferenceTransfert(modeTransfert);
            resultat.Merge(resultatPrefWebTransfert);
            if (resultatPrefWebTransfert.IsSuccess)
            {
                // A send, with or without deleting the original, reads the program to run after a
                // send for the chosen mode.
                if (procedureTransfert == ProcedureTransfert.Envoi || procedureTransfert == ProcedureTransfert.EnvoyerAvecSuppression)
                {
                    if (modeTransfert == ModeTransf.WebTransfert)
                    {
                        resultat.Value = PrefWebTransf.LocalisationApplicationSuiteEnvoiWebTransf;
                    }
                    else
                    {
                        resultat.Value = PrefTransfPS.LocalisationApplicationSuiteEnvoi;
                    }
                }
                else if (procedureTransfert == ProcedureTransfert.Reception || procedureTransfert == ProcedureTransfert.RetournerVersZeroTransfert)
                {
                    if (modeTransfert == ModeTransf.WebTransfert)
                    {
                        resultat.Value = PrefWebTransf.LocalisationApplicationSuiteReceptionWebTransf;
                    }
                    else
                    {
                        resultat.Value = PrefTransfPS.LocalisationApplicationSuiteReception;
                    }
                }
            }
            return resultat;
        }

        #endregion


        #endregion

        #region Méthodes publiques

        #region Actions automatiques

        /// <summary>
        /// Sauvegardes la reception sans suivi.
        /// </summary>
        /// <param name="parametresReception">Paramètre de reception des dossiers.</param>
        /// <returns>Le résultat de la sauvegarde de la reception.</returns>
        [Feature("ReceptionDossiersSansAffichageFenetre")]
        public BusinessResult SauvegardeReceptionTousLesDossiersSansSuivi(TransfPSParametreReception parametresReception)
        {
            // Runs a reception for all folders on every other agency server without a progress
            // window. The report is initialized first and finalized in the finally block, even
            // when a step throws.
            if (parametresReception == null)
            {
                throw new ArgumentNullException("parametresReception");
            }

            // The caller's parameter object is changed in place: direct integration is turned off,
            // and it becomes the shared action with a complete transfer type. The log text helpers
            // read this shared action.
            parametresReception.IntegrationDirecte = false;
            this._parametreAction = parametresReception;
            this._parametreAction.TypeTransfert = TypeDossierTransfert.Complet;

            // The preference initialization result seeds the overall result, so a failure here
            // makes the server loop below skip and the end-of-batch processing run instead.
            BusinessResult resultat = InitPrefTransfPS();

            // Initialise le fichier rapport.
            this.InitialiseFichierRapportSauvegardes(parametresReception.CheminRepertoireRapport);
            try
            {
                // Obtention de la liste des serveur et de leur codes dossiers.
                BusinessResult<Dictionary<string, CaracteristiquesServeur>> resultatListeServeur = ChargerListeServeur(parametresReception);
                resultat.Merge(resultatListeServeur);
                if (resultat.IsSuccess && resultatListeServeur.Value != null && resultatListeServeur.Value.Count > 0)
                {
                    // Fills each server's folder lists before the loop below reads them; any error
                    // here skips every reception.
                    BusinessResult resultatObtention = ObtenirListeDossierDepuisListeServeur(parametresReception, resultatListeServeur.Value);
                    resultat.Merge(resultatObtention);
                    if(resultat.IsSuccess)
                    {
                        foreach (KeyValuePair<string, CaracteristiquesServeur> listeServeurCourant in resultatListeServeur.Value)
                        {
                            //La liste des dossiers autres que sur ce poste est vide.
                            if (!string.Equals(listeServeurCourant.Key, this.PrefTransfPS.NomPoste) && listeServeurCourant.Value.CodesDossier.HasElement())
                            {
                                // The same parameter object is reused for each server, so both
                                // folder lists are cleared and refilled with only this server's
                                // folders before the reception starts.
                                parametresReception.CodesDossiersAvecTypeTransfert.Clear();
                                parametresReception.CodesDossiers.Clear();
                                parametresReception.CodesDossiersAvecTypeTransfert.AddRange(listeServeurCourant.Value.CodesDossiersAvecEtat);
                                // Il faut mettre à jour les listes de dossiers sinon il n'est pas possible d'avoir un seul log par dossier.
                                parametresReception.CodesDossiers.AddRange(listeServeurCourant.Value.CodesDossier);
                                // Le nom du serveur source doit être renseigné.
                                parametresReception.NomServeurSource = listeServeurCourant.Key;

                                // Errors from each server are merged and the loop goes on, so one
                                // failing server does not stop the others.
                                resultat.Merge(this.ReceptionDossierDepuisTransfertPSSansSuivi(parametresReception));
                            }
                        }
                    }
                }
                else
                {
                    // With no server list, an empty one, or an earlier error, only the
                    // end-of-batch processing for a poste-serveur reception runs, on the folder
                    // codes the caller supplied.
                    resultat.Merge(this.TraitementFinTransfertLotDossiers(ModeTransf.TransfertPosteServeur, ProcedureTransfert.Reception, parametresReception.CodesDossiers));
                }

                if (resultat.IsSuccess)
                {
                    // Update reception starts only when every step so far succeeded, including all
                    // server receptions.
                    this.LanceReceptionMisesAJour();
                }

                return resultat;
            }
            finally
            {
                // The report is finalized on every exit, including an early return or an exception
                // thrown inside the try block.
                this.FinaliseFichierRapport();
            }
        }

        /// <summary>
        /// Liste les codes dossier contenus dans les serveurs appartenants au nom de poste.
        /// </summary>
        /// <param name="nomPosteCourant">Le nom du poste.</param>
        /// <param name="dossiers">Liste des dossiers passées.</param>
        /// <returns>Une liste de code dossier dont les serveurs appartenants au nom du poste demandé.</returns>
        private BusinessResult<List<string>> FiltrerParEmplacementListeDossierAReceptionner(string nomPosteCourant, List<string> dossiers)
        {
            // The list capacity is set to the number of folders asked for, since at most that many
            // can match.
            BusinessResult<List<string>> resultat = new BusinessResult<List<string>>();
            resultat.Value = new List<string>(dossiers.Count);
            // The central service returns one result per folder, with where that folder is stored
            // on a server.
            List<BusinessResult<CaracteristiquesServeur>> resultatServeurs = this.ServeurDataProvider.ServicesCentral.FournirEmplacementListeDossier(dossiers, TypeEmplacement.Serveur);
            if (resultat.IsSuccess)
            {
                foreach (BusinessResult<CaracteristiquesServeur> resultatServeur in resultatServeurs)
                {
                    // A folder is kept only when its lookup succeeded and its server name equals
                    // the workstation name, ignoring case. Failed lookups and folders with no
                    // server are left out without adding any error.
                    if (resultatServeur.IsSuccess
                        && resultatServeur.Value != null
                        && resultatServeur.Value.ServeurTransfert != null
                        && resultatServeur.Value.ServeurTransfert.NomServeur.Equals(nomPosteCourant, StringComparison.OrdinalIgnoreCase))
                    {
                        resultat.Value.Add(resultatServeur.Value.CodeDossier);
                    }
                }
            }
            return resultat;        
        }

        #region ComptaBox
        /// <summary>
        /// Obtient la liste des dossiers depuis le serveur.
        /// </summary>
        /// <param name="serveur">Le serveur.</param>
        /// <param name="parametreReception">Les paramètres de receptions.</param>
        /// <returns>Le résultat de la recuperation.</returns>
        [Feature("ObtenirListeDossierDepuisServeur")]
        private BusinessResult<Dictionary<string, TypeDossierTransfert>> ObtenirListeDossierDepuisServeur(ServeurTransfert serveur, TransfPSParametreReception parametreReception)
        {
            // The way the folder list is read depends on the agency transfer mode of the server.
            BusinessResult<Dictionary<string, TypeDossierTransfert>> resultat;

            switch (serveur.ModeTransfertAgence)
            {
                case ModeTransfertAgence.Service:
                case ModeTransfertAgence.Reseau:
                    // Service and network modes ask the server service, passing the target folders
                    // and the update difference from the reception parameters.
                    resultat = ObtenirListeDossierDepuisServiceServeur(serveur, parametreReception.DossiersVises, parametreReception.DifferenceMaJ);
                    break;

                case ModeTransfertAgence.Autonome:
                case ModeTransfertAgence.Fichier:
                    // Autonomous and file modes read the folder list from the server's folder on
                    // disk, with no reception filter.
                    resultat = ObtenirListeDossierDepuisRepertoireServeur(serveur);
                    break;

                default:
                    // Any other mode value throws, so a newly added mode has to be handled here
                    // before it can be used.
                    throw new InvalidOperationException();
            }

            return resultat;
        }
        #endregion
        #endregion

        #endregion

        #endregion
    }
}

/*
 * Sets default transfer preferences for a central server, a workstation or an agency, finds the
 * transfer parameter file, and handles update files: building their history entries, deleting them
 * from disk and installing them. The three default methods overwrite one shared preference object
 * in place. Installation checks its arguments first and throws on missing ones, makes sure the
 * transfer program folder exists under the application path, confirms that the received file
 * exists, then hands off to InstallerMiseAjourParType and merges its result. The file-system
 * exceptions each method lists are caught and turned into an error string or a BusinessResult
 * error. Transfer permission compares the holding machine's names with Environment.MachineName,
 * ignoring case.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.Configurations;
using Lanlavik.Data;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Regles fonctionnelles concernant les dossiers d'échanges entre les postes et les serveurs
    /// </summary>
    public static partial class TransfertPSRules
    {
        #region GestionVPDServeurCentral

        /// <summary>
        /// Overwrites the preference in place with the central-server defaults, so earlier values
        /// of these properties are lost. Both BasDossiers and BasModeles are backed up, backups
        /// stay on the central server, sends are Direct, and updates are received from the central
        /// server. preference is used at once, so it must not be null.
        /// </summary>
        public static void MAJVpdServeurCentral(CO_PrefTransfPS preference)
        {
            preference.SvgSousRepertoire = Enumerations.TypeSousRepertoire.DossiersSvg;
            // A fresh preference may have no list yet, so one is created before Clear. Clear then
            // drops any earlier choice, so after the two Add calls the list holds exactly these
            // two types, even if the method runs more than once.
            if (preference.SvgDossiers == null)
            { preference.SvgDossiers = new List<Enumerations.TypeDossier>(); }
            preference.SvgDossiers.Clear();
            preference.SvgDossiers.Add(Enumerations.TypeDossier.BasDossiers);
            preference.SvgDossiers.Add(Enumerations.TypeDossier.BasModeles);
            preference.SvgDossiersModifiesDepuisDerniere = true;
            preference.SvgDocumentsAssocies = false;
            preference.SvgSortieDossier = Enumerations.ConditionSvg.Avertir;
            preference.SvgAvantReceptionEchgPrest = true;
            preference.SvgAvantClotureDossier = true;

            preference.ModeTransfert = Enumerations.ModeTransf.Manuel;
            preference.EnvoiDossiersAutorises = true;
            preference.TypeEnvoi = Enumerations.ModeEnvoiTransfert.Direct;

            preference.ReceptionDossiersAutorisee = true;
            preference.ReceptionMaj = true;

            // Backup location and update source both point to the central server here; the
            // workstation defaults use Poste and Agence instead.
            preference.LieuSvg = Enumerations.TypeServeur.Central;
            preference.DossiersModifies = true;
            preference.IntegrationDirecteDossiers = true;

            preference.ReceptionMajApresTransfert = true;
            preference.ServeurReceptionMaj = Enumerations.TypeServeur.Central;
            preference.ReceptionMajApresSvg = true;
            preference.TransfertPatchSetupPosteTravail = true;
            preference.ReceptionMAJOuvertureApplication = false;
            preference.ReceptionReleveBancaireOuvertureDossier = Enumerations.ReceptionReleveBancaireOuvertureDossier.DemanderConfirmation;

            preference.ForcerReceptionMAJSetupDispo = false;
        }

        #endregion

        #region GestionVPDServeurPosteTravail

        /// <summary>
        /// Applies the workstation defaults and stores the central URL and database label exactly
        /// as given, without checking them. Only BasDossiers is backed up, backups stay on the
        /// workstation itself, sends use DirectReponduAuPoste, and updates come from the agency
        /// server. Unlike the central and agency versions, this method does not set
        /// SvgDocumentsAssocies or ReceptionMaj, so both keep whatever value they had before.
        /// </summary>
        public static void MAJVpdServeurPosteTravail(string urlAccesServeurCentral, string etiquetteBDDCentral, CO_PrefTransfPS preferenceCommun)
        {
            // NomPoste is reset to null so that a name from an earlier setup does not carry over.
            preferenceCommun.NomPoste = null;
            preferenceCommun.TypePoste = Enumerations.TypePoste.TravailCabinet;
            preferenceCommun.UrlAccesServeurCentral = urlAccesServeurCentral;
            preferenceCommun.EtiquetteBDDCentral = etiquetteBDDCentral;

            preferenceCommun.SvgSousRepertoire = Enumerations.TypeSousRepertoire.DossiersSvg;
            if (preferenceCommun.SvgDossiers == null)
            { preferenceCommun.SvgDossiers = new List<Enumerations.TypeDossier>(); }
            preferenceCommun.SvgDossiers.Clear();
            preferenceCommun.SvgDossiers.Add(Enumerations.TypeDossier.BasDossiers);
            preferenceCommun.SvgDossiersModifiesDepuisDerniere = true;
            preferenceCommun.SvgSortieDossier = Enumerations.ConditionSvg.Avertir;
            preferenceCommun.SvgAvantReceptionEchgPrest = true;
            preferenceCommun.SvgAvantClotureDossier = true;

            preferenceCommun.ModeTransfert = Enumerations.ModeTransf.Manuel;
            preferenceCommun.EnvoiDossiersAutorises = true;
            preferenceCommun.TypeEnvoi = Enumerations.ModeEnvoiTransfert.DirectReponduAuPoste;

            preferenceCommun.ReceptionDossiersAutorisee = true;

            preferenceCommun.LieuSvg = Enumerations.TypeServeur.Poste;
            preferenceCommun.DossiersModifies = true;
            // Same create-if-null-then-Clear pattern as SvgDossiers: the list ends with a single
            // entry, Infos.
            if (preferenceCommun.DossiersAvecDmdTrv == null)
            { preferenceCommun.DossiersAvecDmdTrv = new List<Enumerations.TypeTravaux>(); }
            preferenceCommun.DossiersAvecDmdTrv.Clear();
            preferenceCommun.DossiersAvecDmdTrv.Add(Enumerations.TypeTravaux.Infos);
            preferenceCommun.IntegrationDirecteDossiers = true;

            preferenceCommun.ReceptionMajApresTransfert = true;
            preferenceCommun.ServeurReceptionMaj = Enumerations.TypeServeur.Agence;
            preferenceCommun.ReceptionMajApresSvg = true;
            preferenceCommun.TransfertPatchSetupPosteTravail = true;
            preferenceCommun.ReceptionMAJOuvertureApplication = false;
            preferenceCommun.ReceptionReleveBancaireOuvertureDossier = Enumerations.ReceptionReleveBancaireOuvertureDossier.DemanderConfirmation;
            preferenceCommun.ForcerReceptionMAJSetupDispo = false;
        }

        #endregion

        #region GestionVPDServeurPosteAgence

        /// <summary>
        /// Agency defaults follow the same shape as the workstation version, but TypePoste is
        /// Agence, BasModeles is backed up as well, SvgDocumentsAssocies is false, and both the
        /// backup location and the update source are the central server.
        /// </summary>
        public static void MAJVpdServeurPosteAgence(string urlAccesServeurCentral, string etiquetteBDDCentral, CO_PrefTransfPS preferenceCommun)
        {
            preferenceCommun.NomPoste = null;
            preferenceCommun.TypePoste = Enumerations.TypePoste.Agence;
            preferenceCommun.UrlAccesServeurCentral = urlAccesServeurCentral;
            preferenceCommun.EtiquetteBDDCentral = etiquetteBDDCentral;

            preferenceCommun.SvgSousRepertoire = Enumerations.TypeSousRepertoire.DossiersSvg;
            if (preferenceCommun.SvgDossiers == null)
            { preferenceCommun.SvgDossiers = new List<Enumerations.TypeDossier>(); }
            preferenceCommun.SvgDossiers.Clear();
            preferenceCommun.SvgDossiers.Add(Enumerations.TypeDossier.BasDossiers);
            preferenceCommun.SvgDossiers.Add(Enumerations.TypeDossier.BasModeles);
            preferenceCommun.SvgDossiersModifiesDepuisDerniere = true;
            preferenceCommun.SvgDocumentsAssocies = false;
            preferenceCommun.SvgSortieDossier = Enumerations.ConditionSvg.Avertir;
            preferenceCommun.SvgAvantReceptionEchgPrest = true;
            preferenceCommun.SvgAvantClotureDossier = true;

            preferenceCommun.ModeTransfert = Enumerations.ModeTransf.Manuel;
            preferenceCommun.EnvoiDossiersAutorises = true;
            preferenceCommun.TypeEnvoi = Enumerations.ModeEnvoiTransfert.DirectReponduAuPoste;

            preferenceCommun.ReceptionDossiersAutorisee = true;
            preferenceCommun.ReceptionMajApresTransfert = true;

            preferenceCommun.LieuSvg = Enumerations.TypeServeur.Central;
            preferenceCommun.DossiersModifies = true;
            if (preferenceCommun.DossiersAvecDmdTrv == null)
            { preferenceCommun.DossiersAvecDmdTrv = new List<Enumerations.TypeTravaux>(); }
            preferenceCommun.DossiersAvecDmdTrv.Clear();
            preferenceCommun.DossiersAvecDmdTrv.Add(Enumerations.TypeTravaux.Infos);
            preferenceCommun.IntegrationDirecteDossiers = true;

            preferenceCommun.ReceptionMajApresTransfert = true;
            preferenceCommun.ServeurReceptionMaj = Enumerations.TypeServeur.Central;
            preferenceCommun.TransfertPatchSetupPosteTravail = true;
            preferenceCommun.ReceptionMajApresSvg = true;
            preferenceCommun.ReceptionMAJOuvertureApplication = false;
            preferenceCommun.ReceptionReleveBancaireOuvertureDossier = Enumerations.ReceptionReleveBancaireOuvertureDossier.DemanderConfirmation;
            preferenceCommun.ForcerReceptionMAJSetupDispo = false;
        }

        #endregion

        /// <summary>
        /// Appends NomDossierProgrammeTransfert to repertoire and delegates to the lookup below, so
        /// it returns a full file path or null. Both null and empty input throw
        /// ArgumentNullException.
        /// </summary>
        public static string ObtenirCheminFichierParametrage(string repertoire)
        {
            if (string.IsNullOrEmpty(repertoire))
            {
                throw new ArgumentNullException("repertoire");
            }

            repertoire = Path.Combine(repertoire, NomDossierProgrammeTransfert);
            return ObtenirCheminFichierParametragePresentDansMAJ(repertoire);
        }

        /// <summary>
        /// Tries the file named by NomFichierParametrageTransfertP first and falls back to the one
        /// named by NomFichierParametrageTransfertS. If both exist, the first one wins. If neither
        /// exists in cheminMaj, the result is null. Example: a folder holding only the second file
        /// returns cheminMaj combined with NomFichierParametrageTransfertS.
        /// </summary>
        public static string ObtenirCheminFichierParametragePresentDansMAJ(string cheminMaj)
        {
            string itemFinal = Path.Combine(cheminMaj, NomFichierParametrageTransfertP);
            if (!File.Exists(itemFinal))
            {
                itemFinal = Path.Combine(cheminMaj, NomFichierParametrageTransfertS);
                if (!File.Exists(itemFinal))
                {
                    itemFinal = null;
                }
            }

            return itemFinal;
        }

        /// <summary>
        /// Sets Value to false for a null or empty name, or for a name containing any character
        /// from Path.GetInvalidFileNameChars. No error is ever added, so callers must read Value
        /// rather than IsSuccess. Example: "dossier/2" gives false, because '/' is an invalid file
        /// name character.
        /// </summary>
        public static BusinessResult<bool> EstNomFichierCorrecte(string nomFichier)
        {
            var result = new BusinessResult<bool>
                             {
                                 Value = true
                             };

            if (StringHelper.IsNullOrEmpty(nomFichier))
            {
                result.Value = false;
            }
            else
            {
                char[] array = Path.GetInvalidFileNameChars();
                // The loop keeps going after a match. Value only ever changes from true to false,
                // so the outcome stays the same.
                foreach (char specialCharacter in array)
                {
                    if (result.IsSuccess && nomFichier.Contains(specialCharacter))
                    {
                        result.Value = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Creer l'historique d'une mises à jour envoyée à un poste, agence, central
        /// </summary>      
        /// <param name="miseajour">mise à jour</param>
        /// <param name="nomPosteDest">Nom du poste destinataire</param>
        /// <param name="nomPosteOrigine">Nom du poste d'origine de la mise à jour</param>
        /// <param name="estTermine">indique si la mis à jour est terminée </param>
        /// <returns></returns>
        public static HistoMiseAJour CreerHistoriqueMiseAJour(MiseAJour miseajour, string nomPosteDest, string nomPosteOrigine, bool estTermine)
        {
            // EstTerminee is true when the caller says so or when the update's state is Terminee
            // or RefusTransferee. EstTransfertSuppression is true only for RefusTransferee.
            // DateTransfert is local time at creation. miseajour must not be null.
            return new HistoMiseAJour()
                {
                    IdMiseAJour = miseajour.IdMiseAJour,
                    DateTransfert = DateTime.Now,
                    NomPosteOrigine = nomPosteOrigine,
                    NomPosteDest = nomPosteDest,
                    EstTerminee = estTermine || (miseajour.EtatMiseAJour == EtatMiseAJour.Terminee) || (miseajour.EtatMiseAJour == EtatMiseAJour.RefusTransferee),
                    EstTransfertSuppression = miseajour.EtatMiseAJour == EtatMiseAJour.RefusTransferee
                };
        }

        /// <summary>
        /// supprime physiquement la mise à jour d'un poste en local
        /// </summary>
        /// <param name="nomFichierMiseAJour">Nom du fichier de la mise à jour</param>
        /// <param name="cheminRelatif">dossier du rapport</param>
        /// <param name="fournisseurDonneesConfigInstallation">Permet d'obtenir le chemin des données de l'utilisateur</param>
        public static void SupprimerPhysiquementMiseAJour(string nomFichierMiseAJour, string cheminRelatif, IFournisseurDonneesConfigInstallation fournisseurDonneesConfigInstallation, MiseAJour maj = null)
        {
            // A deletion is attempted when at least one of the two parts is non-empty. The path is
            // built from the dossiers directory, RepertoireRapportTransfert, cheminRelatif and the
            // file name through SecurePath.SecureCombine. The error string returned by
            // SupprimerFichier is not used here.
            if (!string.IsNullOrEmpty(cheminRelatif) || !string.IsNullOrEmpty(nomFichierMiseAJour))
            {
                SupprimerFichier(Lanlavik.SecurePath.SecureCombine(new[] { ApplicationRules.ObtenirCheminRepertoireDossiers(fournisseurDonneesConfigInstallation), TransfertPSRules.RepertoireRapportTransfert, cheminRelatif, nomFichierMiseAJour }), maj);
            }
        }

        /// <summary>
        /// Supprime le fichier sur la machine locale.
        /// </summary>
        /// <param name="cheminCompletFichier"> Chemin complet du fichier.</param>
        public static string SupprimerFichier(string cheminCompletFichier, MiseAJour maj = null)
        {
            // Returns an empty string on success or when the file does not exist. Otherwise it
            // returns the message of the caught I/O, security or access exception. Exception types
            // not listed below propagate to the caller.
            string erreur = string.Empty;
            try
            {
                if (File.Exists(cheminCompletFichier))
                {
                    // With no update given, the file is always deleted. With one, the file is
                    // deleted only when EstDateFichierMiseAJourIdentique accepts its last write
                    // time; a file whose time does not match stays in place.
                    if (maj == null)
                    {
                        File.Delete(cheminCompletFichier);
                    }
                    else if (EstDateFichierMiseAJourIdentique(File.GetLastWriteTime(cheminCompletFichier), maj))
                    {
                        File.Delete(cheminCompletFichier);
                    }
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                erreur = ex.Message;
            }
            catch (IOException ex)
            {
                erreur = ex.Message;
            }
            catch (NotSupportedException ex)
            {
                erreur = ex.Message;
            }
            catch (System.Security.SecurityException ex)
            {
                erreur = ex.Message;
            }
            catch (UnauthorizedAccessException ex)
            {
                erreur = ex.Message;
            }
            return erreur;
        }

        /// <summary>
        /// Modifier le commentaire du rapport
        /// </summary>
        /// <param name="rapport">Rapport</param>
        /// <param name="commentaire">Commentaire à définir</param>
        /// <returns>Retourne le commentaire du rapport</returns>
        public static string ModifierCommentaireRapport(RapportTransfertDossier rapport, string commentaire)
        {
            // Joins the existing report text and the new comment, adding ";" only when both are
            // present. Existing text that is empty or a single null character counts as absent.
            // Examples: "A" and "B" give "A;B"; "\0" and "B" give "B"; "A" and null give "A". The
            // method returns the new string and does not modify rapport.
            var sb = new StringBuilder();
            if (!string.IsNullOrEmpty(rapport.Rapport) && !rapport.Rapport.Equals("\0"))
            {
                sb.Append(rapport.Rapport);
                if (!string.IsNullOrEmpty(commentaire))
                {
                    sb.Append(";");
                }
            }

            sb.Append(commentaire);
            return sb.ToString();
        }

        /// <summary>
        /// Est-ce que le transfert est autorisé sur cet ordinateur ?
        /// </summary>
        /// <param name="machineDetentrice">machine sur laquelle se trouve le transfert</param>
        /// <param name="preferenceTransfertPosteServeur">prefernce du poste sur laquelle on effectue le transfert</param>
        /// <returns>retourne vrai si le transfert est autorisé</returns>
        public static bool EstTransfertAutorise(CaracteristiquesServeur machineDetentrice, CO_PrefTransfPS preferenceTransfertPosteServeur)
        {
            // When no holding machine is given, the transfer is allowed on any computer; otherwise
            // it is allowed only if one of the two name checks below matches.
            bool autoriserTransfert = false;
            if (machineDetentrice == null)
            {
                autoriserTransfert = true;
            }
            else
            {
                // Si la detention se trouve sur un poste.
                // Le poste de travail est-il celui de detention ?
                if (!preferenceTransfertPosteServeur.TypePoste.HasValue || preferenceTransfertPosteServeur.TypePoste == TypePoste.TravailCabinet)
                {
                    if (!string.IsNullOrEmpty(machineDetentrice.NomPoste) && machineDetentrice.NomPoste.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                    {
                        autoriserTransfert = true;
                    }
                }

                // Si la detention se trouve sur un serveur NAS.
                // C'est le poste agence ou central, il faut vérifier si le nom du serveur corespond au nom de la machine.
                if (!autoriserTransfert && machineDetentrice.ServeurTransfert != null)
                {
                    if (preferenceTransfertPosteServeur.TypePoste.HasValue && preferenceTransfertPosteServeur.TypePoste != TypePoste.TravailCabinet && string.IsNullOrEmpty(machineDetentrice.NomPoste))
                    {
                        // Ni le poste du travail, + le nom de la machine detentrice est vide.
                        if (!string.IsNullOrEmpty(machineDetentrice.ServeurTransfert.NomServeur) && machineDetentrice.ServeurTransfert.NomServeur.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                        {
                            autoriserTransfert = true;
                        }
                    }
                }
            }

            return autoriserTransfert;
        }

        /// <summary>
        /// Vérifie le paramétrage œuvré au serveur NAS.
        /// </summary>
        /// <param name="serveurNAS">Serveur de transfert</param>
        /// <returns>Retourne l'objet contenant les erreurs du paramétrage.</returns>
        public static BusinessResult VerifierValiditeServeurNAS(CaracteristiquesServeur serveurNAS)
        {
            // Only servers in Serveur transfer mode are checked. A null server or any other mode
            // returns an empty result, which counts as success.
            var resultat = new BusinessResult();
            if (serveurNAS != null && serveurNAS.ServeurTransfert != null && serveurNAS.ServeurTransfert.ModeTransfertAgence == ModeTransfertAgence.Serveur)
            {
                if (string.IsNullOrEmpty(serveurNAS.ServeurTransfert.RepertoireSauvegardeDossier))
                {
                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurRepertoireSauvegardeServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurParametrageRepertoireStockageServeur");
                }
                else
                {
                    // The folder is parsed as an absolute URI. A UNC path such as \\srv\share has
                    // IsUnc true and goes through the access check. A local drive path has IsUnc
                    // false, and an unparsable or relative one gives null; both fall back to
                    // DirectoryInfo.Exists. Either failure adds the same error with the folder and
                    // the server name.
                    var repertoireSauvegarde = GetUncDrive(serveurNAS.ServeurTransfert.RepertoireSauvegardeDossier);
                    if (repertoireSauvegarde != null && repertoireSauvegarde.IsUnc)
                    {
                        if (!CheckUNCPathExist(repertoireSauvegarde))
                        {
                            resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurRepertoireSauvegardeServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurParametresPreparationVide", serveurNAS.ServeurTransfert.RepertoireSauvegardeDossier, serveurNAS.ServeurTransfert.NomServeur);
                        }
                    }
                    else
                    {
                        if (!new DirectoryInfo(serveurNAS.ServeurTransfert.RepertoireSauvegardeDossier).Exists)
                        {
                            resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurRepertoireSauvegardeServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurParametresPreparationVide", serveurNAS.ServeurTransfert.RepertoireSauvegardeDossier, serveurNAS.ServeurTransfert.NomServeur);
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Returns null instead of throwing when the text is not an absolute URI.
        /// </summary>
        private static Uri GetUncDrive(string path)
        {
            Uri result = null;
            if (!Uri.TryCreate(path, UriKind.Absolute, out result))
            {
                return null;
            }

            return result;
        }

        #region NTServerVerification
        /// <summary>
        /// Is the UNC path exist and available to read and write?
        /// </summary>
        /// <param name="accesRepertoire">UNC path to test.</param>
        /// <returns>Exist and available to read and write.</returns>
        private static bool CheckUNCPathExist(Uri accesRepertoire)
        {
            // resultat starts as true, so a null or non-UNC URI is reported as available. The
            // share is tested by making it the process-wide current directory, and the finally
            // block puts the previous directory back whether or not the switch succeeded.
            bool resultat = true;
            if (accesRepertoire != null && accesRepertoire.IsUnc)
            {
                var currentDirectory = Directory.GetCurrentDirectory();
                try
                {
                    // OriginalString keeps the path as written, with backslashes, instead of the
                    // file URI form.
                    Directory.SetCurrentDirectory(accesRepertoire.OriginalString);
                }
                catch (DirectoryNotFoundException) { resultat = false; }
                catch (IOException) { resultat = false; }
                catch (ArgumentException) { resultat = false; }
                catch (System.Security.SecurityException) { resultat = false; }
                finally
                {
                    Directory.SetCurrentDirectory(currentDirectory);
                }
            }

            return resultat;
        }
        #endregion

        #region Installation Mise à jour
        /// <summary>
        /// Méthode permettant de réaliser l'installation d'une mise à jour d'un poste
        /// </summary>
        /// <param name="fournisseurDonneesTPS">fournisseur de donnée utilisé pour l'installation</param>
        /// <param name="miseAJourAInstaller">Mise à jour à Installer</param>
        /// <param name="cheminMaJRecu">chemin ou est reçu la mise à jour (Temporaire)</param>
        /// <param name="instanceITransformateurPatchEnGenere">Instance d'un objet permettant la lecture des fichiers de changements</param>
        public static BusinessResult<bool> InstallationMiseAJour(IFournisseurDonneesTPS fournisseurDonneesTPS, MiseAJour miseAJourAInstaller, string cheminMaJRecu, ITransformateurPatchEnGenere instanceITransformateurPatchEnGenere)
        {
            // Value starts as false and becomes true only when no error has been recorded and the
            // per-type installer also reports success through its out flag.
            var resultat = new BusinessResult<bool> { Value = false };

            // Test si les paramètres obligatoires sont bien renseigné, sinon exception
            ControlerParametresInstallationMiseAJour(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaJRecu);

            var cheminMaj = Lanlavik.SecurePath.CheckPath(cheminMaJRecu);

            try
            {
                // Creates the transfer program folder under CheminApplicatif if it is missing; a
                // failure here is handled by the catch blocks below.
                string repertoireInterchange = Path.Combine(fournisseurDonneesTPS.CheminApplicatif, NomDossierProgrammeTransfert);
                if (!Directory.Exists(repertoireInterchange))
                {
                    Directory.CreateDirectory(repertoireInterchange);
                }

                // A missing update file is recorded as an error, and the IsSuccess check below
                // then skips the installation.
                if (!File.Exists(cheminMaj))
                {
                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecInstallationMaJ, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecfichierMaJNonTrouve", miseAJourAInstaller.IdMiseAJour, cheminMaj);
                }

                if (resultat.IsSuccess)
                {
                    // Installer la MAJ par rapport à son type
                    bool resultatInstallation = true;
                    // The per-type installer also receives the interchange folder and the patch
                    // transformer. Its errors are merged into the result, and its out flag must be
                    // true as well for Value to become true.
                    var resultatParTypeMiseAJour = InstallerMiseAjourParType(fournisseurDonneesTPS, miseAJourAInstaller, cheminMaj, out resultatInstallation, repertoireInterchange, instanceITransformateurPatchEnGenere);
                    resultat.Merge(resultatParTypeMiseAJour);

                    if (resultat.IsSuccess && resultatInstallation)
                    {
                        resultat.Value = true;
                    }
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecInstallationMaJ, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecInstallationMaJ", miseAJourAInstaller.IdMiseAJour, ex.Message);
            }
            catch (IOException ex)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecInstallationMaJ, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecInstallationMaJ", miseAJourAInstaller.IdMiseAJour, ex.Message);
            }
            catch (NotSupportedException ex)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecInstallationMaJ, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecInstallationMaJ", miseAJourAInstaller.IdMiseAJour, ex.Message);
            }
            catch (System.Security.SecurityException ex)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecInstallationMaJ, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecInstallationMaJ", miseAJourAInstaller.IdMiseAJour, ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecInstallationMaJ, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecInstallationMaJ", miseAJourAInstaller.IdMiseAJour, ex.Message);
            }

            return resultat;
        }

        /// <summary>
        /// Throws ArgumentNullException when the provider is null, or when the provider has a
        /// preference but no ServeurSourceTransfert; because &amp;&amp; binds tighter than ||, a
        /// provider with no preference is accepted even without a source server. It also throws for
        /// a null update, an Image update without CodeDossier, and a null or empty path.
        /// </summary>
        private static void ControlerParametresInstallationMiseAJour(IFournisseurDonneesTPS fournisseurDonneesTPS, MiseAJour miseAJourAInstaller, string cheminMaJRecu)
        {
            if (fournisseurDonneesTPS == null || fournisseurDonneesTPS.PreferenceTransfertPosteServeur != null && fournisseurDonneesTPS.ServeurSourceTransfert == null)
            {
                throw new ArgumentNullException("fournisseurDonneesTPS", "le fournisseur ou le ServeurSourceTransfert du forunisseur est null");
            }

            if (miseAJourAInstaller == null || (miseAJourAInstaller.TypeMiseAJour == TypeMiseAJour.Image && string.IsNullOrEmpty(miseAJourAInstaller.CodeDossier)))
            {
                throw new ArgumentNullException("miseAJourAInstaller", "Sans l'entité 'MiseAJour', l'installation ne peut se faire!");
            }

            if (string.IsNullOrEmpty(cheminMaJRecu))
            {
                throw new ArgumentNullException("cheminMaJRecu", "Le chemin de la MaJ est null");
            }
        }
        #endregion
    }
}

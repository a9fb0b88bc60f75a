using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Updater;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Resources;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Media;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using static Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.TransfertsPosteServeur;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossier
{
    /// <summary>
    /// Gives the UI-side rules for workstation-server transfers: folder colors, the copy-mode
    /// confirmation, setup updates and the version notification.
    /// </summary>
    public class TransfPSUIRules : INotificationControleVersion
    {
        #region Couleur des dossiers en police

        /// <summary>
        /// Permet de récupérer la couleur de la police du dossier, en fonction du type du dossier.
        /// </summary>
        public static SolidColorBrush ObtenirCouleurPoliceDepuisEtatDossier(TypeDossierTransfert type)
        {
            // Only configuration folders are shown in red; every other type uses black.
            switch (type)
            {
                case TypeDossierTransfert.Configuration:
                    return ExtendedColors.FontRed;
                default:
                    return Brushes.Black;
            }
        }

        #endregion

        #region Confirmation d'entrée en copie

        /// <summary>
        /// Affiche la boite de dialogue permettant à l'utilisateur de valider l'entrée en mode copie.
        /// </summary>
        public static BusinessResult<bool> ConfirmationEntreeDossierSiCopie()
        {
            // Any answer other than OK, including closing the dialog, gives false.
            return new BusinessResult<bool> { Value = DialogBox.Confirm("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AvertissementDossierEnCopie") == MessageBoxResult.OK };
        }

        #endregion

        #region Mises à jour de transfert

        /// <summary>
        /// Convertit la liste des mises à jour en liste de mises à jour pour l'affichage.
        /// </summary>
        public static BusinessResult<List<MiseAjourUI>> PompeListeMiseAJourVersMiseAJourUI(BusinessResult<List<MiseAJour>> listeMiseAJour)
        {
            BusinessResult<List<MiseAjourUI>> retour = new BusinessResult<List<MiseAjourUI>>();
            retour.Value = new List<MiseAjourUI>();
            // Merge copies the state of the source result before the list is built, so its errors
            // are kept on the returned result.
            retour.Merge(listeMiseAJour);

            MiseAjourUI miseAJour;
            // listeMiseAJour.Value is read without a null check, so the source result must always
            // carry a list, even when it failed.
            foreach (MiseAJour element in listeMiseAJour.Value)
            {
                miseAJour = new MiseAjourUI();
                miseAJour.Id = element.IdMiseAJour;
                miseAJour.MiseaJour = element;
                // The history starts empty; the conversion does not load it.
                miseAJour.HistoriqueMiseAJour = new List<HistoMiseAJour>();
                retour.Value.Add(miseAJour);
            }
            return retour;
        }

        /// <summary>
        /// GCE-9021 - Vérification un appel au nouveau service permettant de connaître la version du server distant. 
        /// Si besoin ou forcage => récupération du setup via méthode du transfert.
        /// </summary>
        /// <param name="prefTransfPS">Préférences transferts poste serveur.</param>
        /// <param name="modeInstallation">Mode d'installation du setup.</param>
        /// <param name="recupererAutresMAJSiPasSetup">Si true, permet de traîter les autres MAJ standards si le serveur central ne nous retourne pas le nécessité d'installer un setup.</param>
        /// <param name="serviceProviderCentral">Fournisseur du service central (sauf fournisseur par défaut)</param>
        /// <returns>Le résultat de l'opération.</returns>
        internal static BusinessResult<bool> RecupererMisesAJourAvecSetup(CO_PrefTransfPS prefTransfPS, ModeInstallationSetup modeInstallation, bool recupererAutresMAJSiPasSetup, ServiceProvider serviceProviderCentral = null)
        {
            BusinessResult<bool> retour = new BusinessResult<bool>();
            string cheminServeur;
            BusinessResult<int> resultVersion = TransfPSServiceProxy.VerifierCoherenceVersionServeurCentral(ClientContext.Current, prefTransfPS.UrlAccesServeurCentral, prefTransfPS.EtiquetteBDDCentral, serviceProviderCentral, null, out cheminServeur);
            // A negative version result together with a server path is the only case that fetches
            // the setup; the path is passed on as versionServeur.
            if (resultVersion.Value < 0 && !string.IsNullOrEmpty(cheminServeur))
            {
                retour = RecupererCasSetup(prefTransfPS, modeInstallation, cheminServeur);
            }
            else if (recupererAutresMAJSiPasSetup && resultVersion.IsSuccess && resultVersion.Value == 0)
            {
                //on reçoit les MAJ UAC et les config (uniquement si pas de MAJ setup
                bool miseajourSetup;
                // The list of update types is empty here, unlike the list used when a setup is
                // fetched.
                retour = GestionTransfMaJ.VerifierEtReceptionMaJSetup(
                    true,
                    prefTransfPS,
                    string.Empty,
                    new List<TypeMiseAJour>(),
                    true,
                    out miseajourSetup,
                    serviceProviderCentral);
                // The updater is started only in silent mode; in any other mode the received setup
                // is left for a later install.
                if (miseajourSetup && modeInstallation == ModeInstallationSetup.InstallerSuiteReception)
                {
                    //on arrête le service et on lance la MAJ du setup
                    LanceurUpdateurHelper.VerifierEtLancerInstallationSetupUpdater();
                }
            }
            return retour;
        }

        /// <summary>
        /// Initialise les mises à jour standard (UAC, maj biblio et config) dont une mise à jour de setup s'il y a lieu.
        /// </summary>
        /// <param name="prefTransfPS">Préférences de transfert.</param>
        /// <param name="modeInstallation">Le mode d'installation du setup.</param>
        /// <param name="versionServeur">La version du serveur.</param>
        /// <returns>Retourne l'état de l'opération.</returns>
        private static BusinessResult<bool> RecupererCasSetup(CO_PrefTransfPS prefTransfPS, ModeInstallationSetup modeInstallation, string versionServeur)
        {
            BusinessResult<bool> retour = new BusinessResult<bool>();

            ///GCE-10025 - traitement des MAJ de patch UP
            bool patchSetupUPActif = TransfPSPrefRules.EstTransfertPatchSetupPosteTravailActif(prefTransfPS);
            // When the workstation setup patch transfer is off, nothing is asked or downloaded and
            // an empty result is returned.
            if (patchSetupUPActif)
            {
                bool forcerModeSilencieux = prefTransfPS.ForcerReceptionMAJSetupDispo.HasValue && prefTransfPS.ForcerReceptionMAJSetupDispo.Value;

                bool reponse = true;
                // In PasDeVisuelNiInstallation no dialog is shown and reponse stays true, so the
                // download goes ahead without asking.
                if (modeInstallation != ModeInstallationSetup.PasDeVisuelNiInstallation)
                {
                    //cas ou on force le téléchargement 
                    //GCE-10025 - si on force le téléchargement en préférence, le message est inutile et on telecharge le setup.
                    if (forcerModeSilencieux)
                    {
                        // A forced download from the preferences only informs the user; there is
                        // no choice to make.
                        reponse = true;
                        DialogBox.ShowInformation("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TelechargementSetupRealiserSansChoixConfirmation");
                    }
                    else
                    {
                        string idMessage = "ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TelechargementSetupRealiserRelanceAppli";
                        // The restart message applies only to a silent install; any other mode
                        // asks about copying the update.
                        if (modeInstallation != ModeInstallationSetup.InstallerSuiteReception)
                        {
                            idMessage = "ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.CopierMAJ";
                        }
                        reponse = DialogBox.ShowMessage(idMessage, MessageBoxButton.YesNo) == MessageBoxResult.Yes;
                    }
                }

                //Si on demande une installation silencieuse du setup 
                //OU que l'utilisateur accepte le téléchargement et déclenchement de la maj 
                //OU que le téléchargement du setup est forcé :
                if (reponse)
                {
                    retour = RecupEtMAJSetupInterne(prefTransfPS, modeInstallation, versionServeur);
                }
            }
            return retour;
        }

        /// <summary>
        /// Recevoir la MAJ setup du serveur central
        /// </summary>
        /// <param name="prefTransfPS">Préférences de transfert.</param>
        /// <returns>Retourne l'état de l'opération.</returns>
        private static BusinessResult<bool> RecupEtMAJSetupInterne(CO_PrefTransfPS prefTransfPS, ModeInstallationSetup modeInstallation, string versionServeur)
        {
            BusinessResult<bool> retour;
            //On récupère le fichier de mise à jour du setup ainsi que toutes les autres dont on peut avoir besoin.
            List<TypeMiseAJour> typesUAC = new List<TypeMiseAJour>
                {
                    TypeMiseAJour.UAC,
                    TypeMiseAJour.RecupAutresMAJStandard,
                    TypeMiseAJour.Config,
                    TypeMiseAJour.Bibliotheque
                };
            bool miseajourSetup;
            // The setup is requested together with UAC, standard, config and library updates, so a
            // single pass brings in everything the new setup may need.
            retour = GestionTransfMaJ.VerifierEtReceptionMaJSetup(true, prefTransfPS, versionServeur, typesUAC, false, out miseajourSetup);
            // The updater starts only when the download both succeeded and reported true.
            if (retour.IsSuccess && retour.Value)
            {
                if (modeInstallation == ModeInstallationSetup.InstallerSuiteReception)
                {
                    //on arrête le service et on lance la MAJ du setup
                    LanceurUpdateurHelper.VerifierEtLancerInstallationSetupUpdater();
                }
            }
            return retour;
        }
        #endregion

        /// <see cref="INotificationControleVersion.NotifierVersionAnterieur(CO_PrefTransfPS, bool)"/>
        public BusinessResult<bool> NotifierVersionAnterieur(CO_PrefTransfPS prefTransfPS, bool installerSuiteReception)
        {
            // Under remoting the setup cannot be updated from here, so an incompatible-version
            // error is returned instead.
            if (ApplicationBase.IsRemoting)
            {
                var result = new BusinessResult<bool>();
                result.AddError(ErreurVersionServeurIncompatibleRemoting,
                "ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.VersionPosteInfServeurCentralRemoting");
                return result;
            }

            // installerSuiteReception picks between a silent install after download and a download
            // with no install.
            ModeInstallationSetup modeInstallation = installerSuiteReception ? ModeInstallationSetup.InstallerSuiteReception : ModeInstallationSetup.InformerReceptionReussi;

            // false: standard updates are not fetched when no setup is needed, because this path
            // only handles an older workstation version.
            return RecupererMisesAJourAvecSetup(prefTransfPS, modeInstallation, false, null);
        }
    }
}

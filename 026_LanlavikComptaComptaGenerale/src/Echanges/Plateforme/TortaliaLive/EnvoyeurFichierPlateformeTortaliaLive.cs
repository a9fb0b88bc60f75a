using System;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System.IO;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Compta.ComptaGenerale.Echanges;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Envoi d'un fichier de dossier vers la plateforme Tortalia Live
    /// </summary>
    public class EnvoyeurFichierPlateformeTortaliaLive : IEnvoyeurFichierPlateformeTortaliaLive
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="fournisseurDonneesEchange">Le fournisseur de données de l'échange dossier</param>
        /// <param name="domaineId">Le domaine de prestation</param>
        /// <param name="utilisateur">L'utilisateur</param>
        /// <param name="installedLicence">La licence</param>
        /// <exception cref="ArgumentNullException">ArgumentNullException</exception>
        public EnvoyeurFichierPlateformeTortaliaLive(IFournisseurDonneesEchangePlateformeEnvoie fournisseurDonneesEchange, int domaineId, Utilisateur utilisateur, InstalledLicence installedLicence)
        {
            // The domain identifier is not checked, since an int cannot be null.
            Requires.NotNull(fournisseurDonneesEchange, "fournisseurDonneesEchange");
            Requires.NotNull(utilisateur, "utilisateur");
            Requires.NotNull(installedLicence, "installedLicence");

            _fournisseurDonneesEchange = fournisseurDonneesEchange;
            _domaineId = domaineId;
            _utilisateur = utilisateur;
            _installedLicence = installedLicence;
        }

        #endregion

        #region Membres

        /// <summary>
        /// Le fournisseur de données de l'échange dossier
        /// </summary>
        private readonly IFournisseurDonneesEchangePlateformeEnvoie _fournisseurDonneesEchange;

        /// <summary>
        /// Le domaine de prestation
        /// </summary>
        private readonly int _domaineId;

        /// <summary>
        /// L'utilisateur
        /// </summary>
        private readonly Utilisateur _utilisateur;

        /// <summary>
        /// La licence
        /// </summary>
        private readonly InstalledLicence _installedLicence;
        #endregion

        #region Methodes

        /// <summary>
        /// A new pilot is built for each send, so no file list is shared between calls.
        /// </summary>
        private PiloteEnvoyeurFichierPlateforme ObtenirPiloteEnvoyeurFichierPlateforme()
        {
            ContexteEchangeFichierPlateforme contexteEchangeMultiFichierPlateforme = PublicationFichierRules.ObtenirContexteEchangeFichierPlateforme(this._domaineId, this._utilisateur, this._installedLicence);

            // The third argument is passed as null.
            return new PiloteEnvoyeurFichierPlateforme(_fournisseurDonneesEchange, contexteEchangeMultiFichierPlateforme, null);
        }

        /// <summary>
        /// Envoyer un fichier de la plateforme Tortalia Live
        /// </summary>
        /// <param name="codeDossier">Le code du dossier</param>
        /// <param name="cheminDepotFichier">Le chemin du fichier</param>
        /// <returns>Le résultat indiquant le succès de l'operation</returns>
        public BusinessResult<bool> Envoyer(string codeDossier, string cheminDepotFichier)
        {
            BusinessResult<bool> bRes = new BusinessResult<bool>();
            var pilote = ObtenirPiloteEnvoyeurFichierPlateforme();

            // The path is split into file name and folder, as the pilot expects them separately.
            pilote.AjouterFichier(codeDossier, Path.GetFileName(cheminDepotFichier), Path.GetDirectoryName(cheminDepotFichier), TypeFluxFichier.DossierTortaliaLive, string.Empty);

            // The execution result and the file's own result are reported separately; First throws
            // if the pilot holds no file.
            bRes.Value = pilote.Executer();
            bRes.Merge(pilote.Fichiers.First().BusinessResult);
            return bRes;
        }
        #endregion
    }
}

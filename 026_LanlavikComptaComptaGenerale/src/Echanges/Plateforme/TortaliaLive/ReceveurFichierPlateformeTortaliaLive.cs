/*
 * Downloads files from the Tortalia Live platform, either for dossiers (Recevoir) or for étalons
 * filtered by dossier codes (RecevoirEtalons). Each method works in three phases: search the
 * platform with a token, run the injected controller over the files found, then execute the
 * receiving pilot and keep the files whose own result succeeded. A phase runs only if the results
 * so far are successful. Every phase's violations are merged into one returned result whose Value
 * lists the received Fichier descriptions. The exchange context is rebuilt on each call from the
 * domain, user and licence given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Data;
using Lanlavik.Executable;
using Lanlavik.Progiciel.Data.Licence;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Réception des fichiers sur la plateforme Tortalia Live.
    /// </summary>
    public class ReceveurFichierPlateformeTortaliaLive : IReceveurFichierPlateformeTortaliaLive
    {
        /// <summary>
        /// Checks the found files before any download: ControlerDossier for Recevoir,
        /// ControlerEtalon for RecevoirEtalons.
        /// </summary>
        private readonly IControleurReceptionFichierPlateformeTortaliaLive _controleurReceptionFichierPlateforme;
        private readonly IFournisseurDonneesEchangePlateformeReception _fournisseurDonneesEchange;
        /// <summary>
        /// This field, the user and the licence are combined on each call into the exchange context
        /// passed to the pilot.
        /// </summary>
        private readonly int _domaineId;
        private readonly Utilisateur _utilisateur;
        private readonly InstalledLicence _installedLicence;

        /// <summary>
        /// Precondition: every found entry is a ReceveurFichierPlateformeBase, because the cast
        /// result is dereferenced directly to get its FichierPlateforme.
        /// </summary>
        private BusinessResult ControlerDossierARecevoir(IReadOnlyCollection<FichierPlateformeBase> fichiersSurPlateforme)
        {
            var fichiersAControler = new List<Fichier>();
            foreach (var fichier in fichiersSurPlateforme)
            {
                fichiersAControler.Add((fichier as ReceveurFichierPlateformeBase).FichierPlateforme);
            }

            return _controleurReceptionFichierPlateforme.ControlerDossier(fichiersAControler);
        }

        /// <summary>
        /// Same unwrapping as for dossiers, but checked with ControlerEtalon.
        /// </summary>
        private BusinessResult ControlerEtalonARecevoir(IReadOnlyCollection<FichierPlateformeBase> fichiersSurPlateforme)
        {
            var fichiersAControler = new List<Fichier>();
            foreach (var fichier in fichiersSurPlateforme)
            {
                fichiersAControler.Add((fichier as ReceveurFichierPlateformeBase).FichierPlateforme);
            }

            return _controleurReceptionFichierPlateforme.ControlerEtalon(fichiersAControler);
        }

        /// <summary>
        /// Runs the pilot, then collects the descriptions of files whose own BusinessResult
        /// succeeded. Failed files are left out without adding any violation. Example: three files
        /// found and one fails, so Value holds two and the result is still a success.
        /// </summary>
        private BusinessResult<List<Fichier>> RecevoirFichier(PiloteReceveurFichierPlateforme piloteReceveur)
        {
            var businessResult = new BusinessResult<List<Fichier>> { Value = new List<Fichier>() };

            piloteReceveur.Executer();

            foreach (var fichier in piloteReceveur.Fichiers)
            {
                if (fichier.BusinessResult.IsSuccess)
                {
                    // Entries of another type are skipped here, unlike in the control helpers.
                    if (fichier is ReceveurFichierPlateformeBase)
                    {
                        businessResult.Value.Add((fichier as ReceveurFichierPlateformeBase).FichierPlateforme);
                    }
                }
            }

            return businessResult;
        }

        /// <inheritdoc />
        public BusinessResult<List<Fichier>> Recevoir(TokenTortaliaLive token, string cheminDepotFichier)
        {
            // Value starts as an empty list, so callers get an empty list rather than null when
            // the search or the control stops the process.
            var reponse = new BusinessResult<List<Fichier>> { Value = new List<Fichier>() };
            var contexteEcchange = PublicationFichierRules.ObtenirContexteEchangeFichierPlateforme(_domaineId, _utilisateur, _installedLicence);

            // One pilot instance serves every phase: the files found by the search are the ones
            // read back through piloteReceveur.Fichiers for control and download.
            var piloteReceveur = new PiloteReceveurFichierPlateformeTortaliaLive(_fournisseurDonneesEchange, contexteEcchange, cheminDepotFichier, null) { ModeFonctionnementMoteur = ModefonctionnementMoteur.Synchrone, };

            // The search must run first, since it fills the pilot's Fichiers list used below.
            var reponseRechercheFichier = piloteReceveur.RechercherFichiersSurPlateforme(token);

            reponse.Merge(reponseRechercheFichier);
            // The later phases need both a successful search and a true Value. Otherwise only the
            // search's violations are returned, with an empty list.
            if (reponseRechercheFichier.IsSuccess && reponseRechercheFichier.Value)
            {
                // The control result is merged and reponse.IsSuccess is tested, so a failed
                // control stops the process before any download.
                reponse.Merge(ControlerDossierARecevoir(piloteReceveur.Fichiers));
                if (reponse.IsSuccess)
                {
                    var reponseRecevoir = RecevoirFichier(piloteReceveur);
                    reponse.Merge(reponseRecevoir);

                    // The `== true` comparison treats both a null Value and an empty list as
                    // nothing to add.
                    if (reponseRecevoir.IsSuccess && reponseRecevoir.Value?.Any() == true)
                    {
                        reponse.Value.AddRange(reponseRecevoir.Value);
                    }
                }
            }

            return reponse;
        }

        /// <inheritdoc />
        public BusinessResult<List<Fichier>> RecevoirEtalons(TokenTortaliaLive token, IEnumerable<string> codeDossiers, string cheminDepotFichier)
        {
            var reponse = new BusinessResult<List<Fichier>> { Value = new List<Fichier>() };
            var contexteEcchange = PublicationFichierRules.ObtenirContexteEchangeFichierPlateforme(_domaineId, _utilisateur, _installedLicence);

            var piloteReceveur = new PiloteReceveurEtalonPlateformeTortaliaLive(_fournisseurDonneesEchange, contexteEcchange, cheminDepotFichier, null) { ModeFonctionnementMoteur = ModefonctionnementMoteur.Synchrone, };

            // The dossier codes restrict which étalons the search looks for. The phases that
            // follow match Recevoir.
            var reponseRechercheFichier = piloteReceveur.RechercherEtalonsSurPlateforme(token, codeDossiers);

            reponse.Merge(reponseRechercheFichier);
            if (reponseRechercheFichier.IsSuccess && reponseRechercheFichier.Value)
            {
                // A failed étalon control stops the process before any download, just as in
                // Recevoir.
                reponse.Merge(ControlerEtalonARecevoir(piloteReceveur.Fichiers));
                if (reponse.IsSuccess)
                {
                    var reponseRecevoir = RecevoirFichier(piloteReceveur);
                    reponse.Merge(reponseRecevoir);

                    if (reponseRecevoir.IsSuccess && reponseRecevoir.Value?.Any() == true)
                    {
                        reponse.Value.AddRange(reponseRecevoir.Value);
                    }
                }
            }

            return reponse;
        }

        /// <summary>
        /// Initialise la classe<see cref="ReceveurFichierPlateformeTortaliaLive"/> avec un contrôleur de fichier et un fournisseur de données d'échange pour la plateforme.
        /// </summary>
        /// <param name="controleurReceptionFichierPlateforme">instance du contrôleur de réception fichier</param>
        /// <param name="fournisseurDonneesEchange">instance du fournisseur de données échange</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <param name="utilisateur">Utilisateur</param>
        /// <param name="installedLicence">Instance de licence</param>
        /// <exception cref="System.ArgumentNullException">controleurReceptionFichierPlateforme;fournisseurDonneesEchange;utilisateur;installedLicence</exception>
        public ReceveurFichierPlateformeTortaliaLive(IControleurReceptionFichierPlateformeTortaliaLive controleurReceptionFichierPlateforme, IFournisseurDonneesEchangePlateformeReception fournisseurDonneesEchange, int domaineId, Utilisateur utilisateur, InstalledLicence installedLicence)
        {
            // Only the four reference arguments are checked. domaineId is an int and is stored as
            // given.
            Requires.NotNull(controleurReceptionFichierPlateforme, nameof(controleurReceptionFichierPlateforme));
            Requires.NotNull(fournisseurDonneesEchange, nameof(fournisseurDonneesEchange));
            Requires.NotNull(utilisateur, nameof(utilisateur));
            Requires.NotNull(installedLicence, nameof(installedLicence));

            _controleurReceptionFichierPlateforme = controleurReceptionFichierPlateforme;
            _fournisseurDonneesEchange = fournisseurDonneesEchange;
            _domaineId = domaineId;
            _utilisateur = utilisateur;
            _installedLicence = installedLicence;
        }
    }
}

using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Le pilote assurant la réception, le contrôle des fichiers provenant de la plateforme Tortalia Live, et l'intégration des données dans la base Compta Générale.
    /// </summary>
    public class PiloteReceptionEtalonTortaliaLive
    {
        #region Constructeurs
        /// <summary>
        /// Constructeur de la classe PiloteReceptionEtalonTortaliaLive
        /// </summary>
        /// <param name="receveurFichierPlateforme">Le receveur des fichiers Plateforme</param>
        /// <param name="integrateurFichierPlateforme">L'integrateur des fichiers Plateforme</param>
        /// <param name="fournisseurDonneesEchange">L'accès aux données de l'échange multi dossier</param>
        /// <exception cref="ArgumentNullException">ArgumentNullException</exception>
        public PiloteReceptionEtalonTortaliaLive(IReceveurFichierPlateformeTortaliaLive receveurFichierPlateforme, IIntegrateurFichierPlateformeTortaliaLive integrateurFichierPlateforme, IFournisseurDonneesEchangePlateformeReception fournisseurDonneesEchange)
        {
            Requires.NotNull(receveurFichierPlateforme, "receveurFichierPlateforme");
            Requires.NotNull(integrateurFichierPlateforme, "integrateurFichierPlateforme");
            Requires.NotNull(fournisseurDonneesEchange, "fournisseurDonneesEchange");
           
            this._receveurFichierPlateforme = receveurFichierPlateforme;
            this._integrateurFichierPlateforme = integrateurFichierPlateforme;
            this._fournisseurDonneesEchange = fournisseurDonneesEchange;
        }

        #endregion

        #region Membres

        /// <summary>
        /// L'integrateur des fichiers Plateforme
        /// </summary>
        private readonly IIntegrateurFichierPlateformeTortaliaLive _integrateurFichierPlateforme;

        /// <summary>
        /// Le receveur des fichiers Plateforme
        /// </summary>
        private readonly IReceveurFichierPlateformeTortaliaLive _receveurFichierPlateforme;

        /// <summary>
        /// L'accès aux données de l'échange multi dossier
        /// </summary>
        private readonly IFournisseurDonneesEchangePlateformeReception _fournisseurDonneesEchange;

        #endregion

        #region Methodes
        #region Prive

        /// <summary>
        /// Fonction qui effectue l'intégration des fichiers
        /// </summary>
        /// <param name="fichiers">les fichiers à intégrer</param>
        /// <returns>Un business result si il y a erreur</returns>
        private BusinessResult IntegrerFichiers(List<Fichier> fichiers)
        {
            BusinessResult bres = new BusinessResult();
            foreach (Fichier fichier in fichiers)
            {
                // Files are integrated in list order.
                BusinessResult integration = _integrateurFichierPlateforme.Integrer(fichier);
                
                if (!integration.IsSuccess)
                {
                    // The first failure stops integration; files already integrated are not rolled
                    // back here.
                    bres.AddError(COBusinessErrorKinds.Echanges.Sauvegarde.EchecRestauration, "ComptaGenerale.Echanges.Plateforme.TortaliaLive.PiloteReceptionFichierErreurs.ErreurIntegrationSvg");
                    bres.Merge(integration);
                    break;
                }
            }
            return bres;
        }

        /// <summary>
        /// Ajoute un droit de périmètre si non existant
        /// </summary>
        /// <param name="idDomainePrest">L'identifiant du domaine de prestation</param>
        /// <returns>BusinessResult indiquant si tout c'est bien passé</returns>
        private BusinessResult AjouterDroitPerimetre(int idDomainePrest)
        {
            var result = new BusinessResult();

            var breResult = this._fournisseurDonneesEchange.DonnerPerimetreDomaine(idDomainePrest);
            result.Merge(breResult);

            if (breResult.IsSuccess)
            {
                // When no scope exists for the domain, a new identifier is generated for the link.
                var perimetreGuid = breResult.Value?.Id ?? System.Guid.NewGuid();
                result.Merge(this._fournisseurDonneesEchange.VerifierEtAjouterLienDomaineCourant(idDomainePrest, perimetreGuid));
            }
            return result;
        }
        #endregion
        #region Publique

        /// <summary>
        /// Recevoir les fichiers Plateforme puis les intégrer
        /// </summary>
        /// <param name="token">le token de connexion Plateforme</param>
        /// <param name="codeDossiers">Les codes des dossiers </param>
        /// <param name="cheminDepotFichier">le chemin du fichier temporaire</param>
        /// <returns>Le résultat renvoyé</returns>
        public BusinessResult Recevoir(TokenTortaliaLive token, IEnumerable<string> codeDossiers, string cheminDepotFichier)
        {
            BusinessResult br = new BusinessResult();

            // Nothing further runs when the reception fails or returns no file.
            var reception = _receveurFichierPlateforme.RecevoirEtalons(token, codeDossiers, cheminDepotFichier);
            br.Merge(reception);

            if (reception.IsSuccess && !reception.Value.IsNullOrEmpty())
            {
                // The scope right must be added before integration, and integration is skipped if
                // adding it fails.
                br.Merge(AjouterDroitPerimetre(token.DomaineId));
                if (br.IsSuccess)
                    br.Merge(IntegrerFichiers(reception.Value));
            }

            return br;
        }

        #endregion

        #endregion
    }
}

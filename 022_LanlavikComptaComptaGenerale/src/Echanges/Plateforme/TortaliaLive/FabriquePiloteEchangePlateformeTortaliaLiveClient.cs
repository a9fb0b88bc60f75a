namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    using System;
    using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.ServiceModel;

    /// <summary>
    /// Fabrique des pilotes d'échange de dossier avec Tortalia Live, côté poste client.
    /// </summary>
    public static class FabriquePiloteEchangePlateformeTortaliaLiveClient
    {
        /// <summary>
        /// Fabrique le pilote d'envoi d'un dossier vers Tortalia Live pour l'utilisateur donné.
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine.</param>
        /// <param name="utilisateurId">Identifiant de l'utilisateur qui publie.</param>
        /// <returns>Le pilote ; sans valeur si l'utilisateur n'a pu être lu.</returns>
        public static BusinessResult<IPiloteEnvoiTortaliaLive> FabriquerPiloteEnvoi(int domaineId, Guid utilisateurId)
        {
            var resultat = new BusinessResult<IPiloteEnvoiTortaliaLive>();

            var fournisseurDonneesEchange = new FournisseurDonneesEchangePlateformeClient();

            BusinessResult<Utilisateur> utilisateur = fournisseurDonneesEchange.DonnerInfosUtilisateur(utilisateurId);
            resultat.Merge(utilisateur);
            if (resultat.IsSuccess && utilisateur.Value != null)
            {
                resultat.Value = new PiloteEnvoiTortaliaLive(
                    new EnvoyeurFichierPlateformeTortaliaLive(fournisseurDonneesEchange, domaineId, utilisateur.Value, ClientContext.Current.InstalledLicence),
                    new FournisseurTokenTortaliaLive(fournisseurDonneesEchange),
                    new FournisseurEntrepriseTortaliaLiveClient(fournisseurDonneesEchange),
                    new LecteurTokenTortaliaLive(fournisseurDonneesEchange),
                    ApplicationHelper.ObtenirRepertoireDossiers());
            }

            return resultat;
        }
    }
}

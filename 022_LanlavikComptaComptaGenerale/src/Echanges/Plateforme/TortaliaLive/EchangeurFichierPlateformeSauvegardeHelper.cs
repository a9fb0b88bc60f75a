namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Réception d'une sauvegarde de dossier déposée sur la plateforme, désignée par son token.
    /// </summary>
    public static class EchangeurFichierPlateformeSauvegardeHelper
    {
        /// <summary>
        /// Reçoit et restaure la sauvegarde désignée par le token par le service d'échange Tortalia Live.
        /// </summary>
        /// <param name="domaineId">Identifiant du domaine qui reçoit le dossier.</param>
        /// <param name="token">Token de la sauvegarde sur la plateforme.</param>
        /// <returns>Le résultat de l'initialisation du dossier reçu.</returns>
        public static BusinessResult<ResultatInitialisationDossier> Recevoir(int domaineId, string token)
        {
            BusinessResult<ResultatInitialisationDossier> resultat = new BusinessResult<ResultatInitialisationDossier>();

            BusinessResult<List<ResultatInitialisationDossier>> reponse = ServiceProviderHelper<IEchangeurFichierPlateformeTortaliaLiveService>.Instance.Recevoir(new List<string> { token });
            resultat.Merge(reponse);
            if (resultat.IsSuccess && reponse.Value != null)
            {
                // Un seul token est envoyé : seul le premier dossier reçu est retenu.
                resultat.Value = reponse.Value.FirstOrDefault();
            }

            return resultat;
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Contrat du service
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParticipationService : IServiceBase
    {
        /// <summary>
        /// Enregistrer des participations
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice en cours</param>
        /// <param name="entrepriseId">L'identifiant de l'entreprise en cours</param>
        /// <param name="listeParticipationAjouteModifie">La liste des participations à enregistrer</param>
        /// <param name="listeParticipationsSupprimes">La liste des participations à supprimer</param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerParticipations(Guid dossierId, Guid? exerciceId, Guid entrepriseId, List<Participation> listeParticipationAjouteModifie, List<Participation> listeParticipationsSupprimes);
    }
}

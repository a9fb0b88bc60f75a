namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise
{
    using Lanlavik.Compta.Common.Entreprises;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
    using Lanlavik.CFGIP.General.Tiers;
    using Entreprise = Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Entreprise;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Contrat du service de la fiche entreprise
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IFicheEntrepriseService : IServiceBase
    {
        /// <summary>
        /// Charger une entreprise par son code dossier
        /// </summary>
        /// <param name="codeDossier">Code du dossier</param>
        /// <returns>Entreprise correspondant au code dossier</returns>
        [OperationContract]
        BusinessResult<Entreprise> ChargerEntrepriseParCodeDossier(string codeDossier);

        /// <summary>
        /// Charger l'entreprise de la fiche entreprise
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <param name="idDossier">Identifiant du dossier</param>
        /// <param name="idExercice">Identifiant de l'exercice</param>
        /// <returns>Business result contenant l'entreprise</returns>
        [OperationContract]
        BusinessResult<Entreprise> ChargerEntreprise(Guid entrepriseId, Guid idDossier, Guid idExercice);

        /// <summary>
        /// Enregistrer une entreprise
        /// </summary>
        /// <param name="entreprise">Entreprise</param>
        /// <param name="listeAssocieAjoute">Liste des associés ajoutés</param>
        /// <param name="listeAssocieModifie">Liste des associés modifiés</param>
        /// <param name="listeAssocieSupprime">Liste des associés supprimés</param>
        /// <param name="listeParticipationAjoute">Liste des participations ajoutées</param>
        /// <param name="listeParticipationModifie">Liste des participations modifiées</param>
        /// <param name="listeParticipationSupprime">Liste des participations supprimées</param>
        /// <param name="listeEtablissementModifie">Liste des établissements modifiés</param>
        /// <param name="listeEtablissementSupprime">Liste des établissements supprimés</param>
        /// <param name="idDossier">Identifiant du dossier</param>
        /// <param name="idExercice">Identifiant du dossier</param>
        /// <returns>Business result de l'enregistrement</returns>
        [OperationContract]
        BusinessResult EnregistrerEntreprise(Entreprise entreprise, List<Associe> listeAssocieAjoute, List<Associe> listeAssocieModifie, List<Associe> listeAssocieSupprime, List<Participation> listeParticipationAjoute, List<Participation> listeParticipationModifie, List<Participation> listeParticipationSupprime, List<Etablissement> listeEtablissementModifie, List<Etablissement> listeEtablissementSupprime, Guid idDossier, Guid idExercice);
    }
}

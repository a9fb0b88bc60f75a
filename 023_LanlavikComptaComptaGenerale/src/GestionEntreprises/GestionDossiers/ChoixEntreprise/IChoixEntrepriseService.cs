namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Contrat de service
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IChoixEntrepriseService : IServiceBase
    {
        /// <summary>
        /// Charger entite
        /// </summary>
        /// <param name="id">id de l'entite</param>
        /// <returns>businessResult</returns>
        [OperationContract]
        BusinessResult<EntiteChoixEntreprise> ChargerEntiteChoixEntreprise(Guid id);

        /// <summary>
        /// Charger liste d'entite
        /// </summary>
        /// <param name="choixEntrepriseFiltre">filtre</param>
        /// <returns>liste des entites</returns>
        [OperationContract]
        BusinessResult<List<EntiteChoixEntreprise>> ChargerListeEntiteChoixEntreprise(ChoixEntrepriseFiltre choixEntrepriseFiltre);

        /// <summary>
        /// Charger Entite avec mot de passe
        /// </summary>
        /// <param name="key">Cle de l'entite</param>
        /// <param name="motDePasseCrypte">mot de passe</param>
        /// <returns>Entite avec mot de passe</returns>
        [OperationContract]
        BusinessResult<EntiteChoixEntreprise> ObtientEntiteChoixEntrepriseMotDePasse(Guid key, string motDePasseCrypte);

        /// <summary>
        /// Retourme les informations complémentaires relatives à chaque entreprise passée en paramètre.
        /// </summary>
        /// <param name="listeEntrepriseId">Liste des identifiants des entreprises</param>
        /// <returns>Retourne les informations complémentaires relatives à chaque entreprise</returns>
        [OperationContract]
        BusinessResult<List<InformationsComplementairesDossier>> ObtenirInformationsComplementairesDossier(IEnumerable<Guid> listeEntrepriseId);

        /// <summary>
        /// Charger la liste des IdEntreprise liés au collaboratif
        /// </summary>
        /// <returns>Retourne la liste des IdEntreprise liés au collaboratif</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ChargerListeEntreprisesLieesAuCollaboratif();

        /// <summary>
        /// Charge les prefs immoWeb de la liste des entiteChoixEntreprise
        /// </summary>
        /// <param name="entiteChoixEntreprises">liste des entiteChoixEntreprise</param>
        /// <returns>Liste d'entiteChoixEntreprise contenant les informations de prefs immoWeb de chacune des entiteChoixEntreprise</returns>
        [OperationContract]
        BusinessResult<List<EntiteChoixEntreprise>> ChargerPrefModuleImmoWebPourListeEntiteChoixEntreprise(List<EntiteChoixEntreprise> entiteChoixEntreprises);
    }
}

using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Production
{
    /// <summary>
    /// The wire contract is named IProductionService.
    /// </summary>
    [ServiceContract(Name = "IProductionService")]
	[StandardFaults]
    public interface IProductionServiceDynamic_ForWCF
    {
		/// <summary>
        /// Permet de savoir si des demandes de travaux sont en cours sur les dossiers passés en paramètre
        /// </summary>
        /// <param name="codeDossiers"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<Dictionary<string, InformationDemandesTravaux>> ChargerDemandesTravauxEnCoursPourDossiers(List<string> codeDossiers);        
		
		/// <summary>
        /// Permet d'attribuer le nouvel état à des demandes de travaux respectant un filtre.
        /// </summary>
        /// <param name="entrepriseId"></param>
        /// <param name="filtreDebut"></param>
        /// <param name="filtreListeTypeTravaux"></param>
        /// <param name="filtreListeEtatDmde"></param>
        /// <param name="nouvelEtatDmde"></param>
        [OperationContract]
        BusinessResult ModifierEtatDemandesTravaux(Guid entrepriseId, DateTime? filtreDebut, List<TypeTravaux> filtreListeTypeTravaux, List<EtatDemande> filtreListeEtatDmde, EtatDemande nouvelEtatDmde, DateTime? dateTransfert);        
		
		/// <summary>
        /// Permet de charger la liste des demandes de travaux à envoyer sur le poste, en fonction des filtres transmis et la clé demandée.
        /// </summary>
        /// <param name="filtreDebut"></param>
        /// <param name="filtreListeTypeTravaux"></param>
        /// <param name="filtreListeEtatDmde"></param>
        /// <param name="entrepriseId"></param>
        /// <param name="cleCourante"><b>null</b> : L'appel a pour objectif de lancer le décompte du nombre de demande à transfèrer et retourne donc 0 demandes.
        /// <br/>Valeur de la clé transmise : Récupère uniquement les demandes ayant une clé supérieure.
        /// </param>
        /// <param name="limitePagination"></param>
        /// <returns></returns>
        [OperationContract]
        PaginatedBusinessResult<CleDemandeTravail, List<DemandeTravail>> ChargerListeDemandeTravauxParPage(Guid entrepriseId, DateTime? filtreDebut, List<TypeTravaux> filtreListeTypeTravaux, List<EtatDemande> filtreListeEtatDmde, CleDemandeTravail cleCourante, int limitePagination);        
    }
}

using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres
{
    /// <summary>
    /// The wire contract is named IPerimetreService.
    /// </summary>
    [ServiceContract(Name = "IPerimetreService")]
	[StandardFaults]
    public interface IPerimetreServiceDynamic_ForWCF
    {
		/// <summary>
        /// S'il n'existe pas de lien entre le domaine courant et le domaine disopnible choisi dans le périmètre en cours, crée
        /// le lien.
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="perimetreId"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult VerifierEtAjouterLienDomaineCourant(int domaineId, Guid perimetreId);        
		
		/// <summary>
        /// Charger la liste des domaines autorisés pour les paramétrages de domaines autorisés.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<List<DomaineAutoriseParametrage>> ChargementListeDomaineAutorise();        
		
		/// <summary>
        /// Enregistrer les modifications effectuées sur les paramétrages des domaines autorisés.
        /// </summary>
        /// <param name="listeDomaineAutorise"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrementDiffusionDomaineAutorise(List<DomaineAutoriseParametrage> listeDomaineAutorise);        
    }
}

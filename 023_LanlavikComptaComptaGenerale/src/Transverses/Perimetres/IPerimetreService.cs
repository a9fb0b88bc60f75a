using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres
{
    /// <summary>
    /// WCF contract for scopes. Linking is idempotent: an existing link between the current domain
    /// and the scope is kept and a missing one is created. The authorised domain list is both
    /// loaded and saved as DomaineAutoriseParametrage items.
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IPerimetreService : IServiceBase
    {
        /// <summary>
        /// Vérifie l'existence d'un lien de domaine courant avec un périmètre. Lie ou créé ce lien s'il n'existe pas.
        /// </summary>
        /// <param name="domaineId">id de domaine</param>
        /// <param name="perimetreId">id de perimetre</param>
        /// <returns>Retourne un result avec en complément le business Result en échec dans en cas d'erreur</returns>
        [OperationContract]
        BusinessResult VerifierEtAjouterLienDomaineCourant(int domaineId, Guid perimetreId);

        /// <summary>
        /// Permet de charger les domaines autorisés pour le diffusion (paramétrage des menus) 
        /// </summary>
        /// <returns>Retourne un Business Result avec en complément la liste des domaines autorisés (et leurs états) ou un BusinessResult en échec dans le cas d'une erreur technique</returns>
        [OperationContract]
        BusinessResult<List<DomaineAutoriseParametrage>> ChargementListeDomaineAutorise();

        /// <summary>
        /// Enregistre  les domaines autorisés pour le diffusion (paramétrage des menus) 
        /// </summary>
        /// <param name="listeDomaineAutorise">Liste des domaines autorisés</param>
        /// <returns>Retourne un BusinessResult en échec dans le cas d'une erreur technique</returns>
        [OperationContract]
        BusinessResult EnregistrementDiffusionDomaineAutorise(List<DomaineAutoriseParametrage> listeDomaineAutorise);
    }
}

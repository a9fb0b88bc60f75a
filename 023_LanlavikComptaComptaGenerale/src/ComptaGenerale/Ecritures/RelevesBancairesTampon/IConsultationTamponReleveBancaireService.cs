using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// WCF contract for reading and purging the pending statement buffer. The lists are paginated
    /// with a long? key.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IConsultationTamponReleveBancaireService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des relevés bancaires en attente
        /// </summary>
        /// <param name="filtreReleveBancaireTampon">Le filtre des relevés bancaires tampon</param>
        /// <param name="clePagination">Critère de pagination</param>
        /// <returns>Liste des relevés bancaires tampon</returns>
        [OperationContract]
        PaginatedBusinessResult<long?, List<ReleveBancaireTamponConsultation>> ChargerListeReleveBancaireEnAttente(FiltreReleveBancaireTampon filtreReleveBancaireTampon, 
                                                                                                                  long? clePagination);

        /// <summary>
        /// Charger la liste des opérations d'un relevé bancaire spécifié
        /// </summary>
        /// <param name="compteBancaireId">Id de l'objet 'compte bancaire'</param>
        /// <param name="filtreReleveBancaireTampon">Le filtre des relevés bancaires tampon</param>
        /// <param name="clePagination">Critère de pagination</param>
        /// <returns>Liste des opérations</returns>
        [OperationContract]
        PaginatedBusinessResult<long?, List<ReleveBancaireOperationTamponConsultation>> ChargerListeOperationReleveBancaireTampon(Guid compteBancaireId,
                                                                                                                                  FiltreReleveBancaireTampon filtreReleveBancaireTampon,
                                                                                                                                  long? clePagination);

        /// <summary>
        /// Obtention de l'information relative à la quantité de lignes en attente d'opérations de relevés bancaires
        /// </summary>
        /// <returns>Résultat avec l'information attendue</returns>
        [OperationContract]
        BusinessResult<NombreLignesTamponOperationReleveBancaire> CompterOperationReleveBancaireTampon();

        /// <summary>
        /// Supprimer les relevés bancaires tampon et leurs opérations à l'état EN_COURS_DE_TRANSFERT par compte bancaire depuis la date saisie par l'utilisateur
        /// </summary>
        /// <param name="listeCompteBancaireId">liste des comptes bancaires</param>
        /// <param name="filtre">filtre des relevés bancaires tampon</param>
        /// <returns>retour standard</returns>
        [OperationContract]
        BusinessResult SupprimerListeReleveBancaireTampon(List<Guid> listeCompteBancaireId, FiltreReleveBancaireTampon filtre);

        /// <summary>
        /// Epurer le tampon des opérations de relevés bancaires
        /// </summary>
        /// <param name="domaineId">le domaine</param>
        /// <param name="dateReference">la date de référence</param>
        /// <returns>retour standard</returns>
        [OperationContract]
        BusinessResult EpurerTamponOperationReleveBancaire(int domaineId, DateTime dateReference);
    }
}

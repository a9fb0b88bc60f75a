using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Production
{
    /// <summary>
    /// WCF contract for job requests. The dictionary returned by the first operation is keyed by
    /// the dossier codes passed in, so duplicate codes in the input collapse to one entry.
    /// </summary>
    [ServiceContract]
    [StandardFaultsAttribute]
    public interface IProductionService : IServiceBase
    {
        /// <summary>
        /// Permet de charger les demandes travaux en cours pour les dossiers concernés
        /// </summary>
        /// <param name="codeDossiers">Liste des Code</param>
        /// <returns>BusinessResult contenant </returns>
        [OperationContract]
        BusinessResult<Dictionary<string, InformationDemandesTravaux>> ChargerDemandesTravauxEnCoursPourDossiers(List<string> codeDossiers);

        /// <summary>
        /// Permet de mettre à jour l'état demandé d'une liste de demande de travaux sur un dossier.
        /// </summary>
        /// <param name="entrepriseId">Identifiant du dossier concerné</param>
        /// <param name="filtreDebut">Date de début de demandes travaux (optionnelle)</param>
        /// <param name="filtreListeTypeTravaux">Liste des types de travaux concernés (optionnelle)</param>
        /// <param name="filtreListeEtatDmde">Liste des états d'avancement des demandes concernées (optionnelle)</param>
        /// <param name="nouvelEtatDmde">Nouvel état d'avancement des travaux</param>
        /// <param name="dateTransfert">Date du dernier transfert de réception de travaux (uniquement pour état ENV)</param>
        /// <returns>retourne business result en échec dans le cas d'une erreur technique rencontrée</returns>
        [OperationContract]
        BusinessResult ModifierEtatDemandesTravaux(Guid entrepriseId, DateTime? filtreDebut, List<TypeTravaux> filtreListeTypeTravaux, List<EtatDemande> filtreListeEtatDmde, EtatDemande nouvelEtatDmde, DateTime? dateTransfert);


        /// <summary>
        /// Permet de charger les demandes travaux en cours pour les dossiers concernés
        /// </summary>
        /// <param name="entrepriseId">Identifiant du dossier concerné</param>
        /// <param name="filtreDebut">Date de début de demandes travaux (optionnelle)</param>
        /// <param name="filtreListeTypeTravaux">Liste des types de travaux concernés (optionnelle)</param>
        /// <param name="filtreListeEtatDmde">Liste des états d'avancement des demandes concernées (optionnelle)</param>
        /// <param name="cleCourante">Clé de la demande courante</param>
        /// <param name="limitePagination">Limite de pagination</param>
        /// <returns>BusinessResult contenant </returns>
        [OperationContract]
        PaginatedBusinessResult<CleDemandeTravail, List<DemandeTravail>> ChargerListeDemandeTravauxParPage(
                Guid entrepriseId,
                DateTime? filtreDebut,
                List<TypeTravaux> filtreListeTypeTravaux,
                List<EtatDemande> filtreListeEtatDmde,
                CleDemandeTravail cleCourante,
                int limitePagination
            );

    }
}
